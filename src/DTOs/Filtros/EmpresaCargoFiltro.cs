/*
 * Nullable criteria for IEmpresaCargoServico.Get: IdEmp and IdCargo.
 */
namespace ValriRex.Foco.Backend.DTOs.Filtros;

public class EmpresaCargoFiltro
{
    public int? IdEmp { get; set; }
    public int? IdCargo { get; set; }
}
