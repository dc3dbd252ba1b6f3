/*
 * Nullable criteria for ICargoServico.Get; Program sets only IdEmp.
 */
namespace ValriRex.Foco.Backend.DTOs.Filtros;

public class CargoFiltro
{
    public bool? Ativo { get; set; }
    public int? IdEmp { get; set; }
    public string? Descricao { get; set; }
}
