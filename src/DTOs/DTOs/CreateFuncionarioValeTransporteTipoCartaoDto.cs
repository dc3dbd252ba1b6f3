/*
 * Input for inserting a TipoCartao: a description and a nullable active flag.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class CreateFuncionarioValeTransporteTipoCartaoDto
{
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
}
