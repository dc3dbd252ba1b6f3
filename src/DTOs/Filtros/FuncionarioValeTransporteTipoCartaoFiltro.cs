/*
 * Nullable criteria for the TipoCartao Get: id, description and active flag.
 */
namespace ValriRex.Foco.Backend.DTOs.Filtros;

public class FuncionarioValeTransporteTipoCartaoFiltro
{
    public int? IdTipoCartao { get; set; }
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
}
