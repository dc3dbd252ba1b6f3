/*
 * Nullable criteria for IFuncionarioFeriasServico.Get: a date range and IdEmp.
 */
namespace ValriRex.Foco.Backend.DTOs.Filtros;

public class FuncionarioFeriasFiltro
{
    public DateTime? DataMinimo { get; set; }
    public DateTime? DataMaximo { get; set; }
    public int? IdEmp { get; set; }
}
