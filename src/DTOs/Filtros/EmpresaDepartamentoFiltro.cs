/*
 * Nullable criteria for IEmpresaDepartamentoServico.Get: IdEmp and IdDepartamento.
 */
namespace ValriRex.Foco.Backend.DTOs.Filtros;

public class EmpresaDepartamentoFiltro
{
    public int? IdEmp { get; set; }
    public int? IdDepartamento { get; set; }
}
