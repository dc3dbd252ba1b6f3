/*
 * Editable TipoCartao fields passed to its service's Update.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class UpdateFuncionarioValeTransporteTipoCartaoDto
{
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
}
