/*
 * Nullable criteria for IDepartamentoServico.Get: an active flag and IdEmp.
 */
namespace ValriRex.Foco.Backend.DTOs.Filtros;

public class DepartamentoFiltro
{
    public bool? Ativo { get; set; }
    public int? IdEmp { get; set; }
}
