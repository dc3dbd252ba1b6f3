/*
 * Input for IDepartamentoServico.Insert: a description and a nullable active flag.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class CreateDepartamentoDto
{
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
}
