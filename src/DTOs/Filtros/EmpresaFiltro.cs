/*
 * Nullable criteria for the paged IEmpresaServico.Get: id, name and active flag.
 */
namespace ValriRex.Foco.Backend.DTOs.Filtros;

public class EmpresaFiltro
{
    public int? IdEmp { get; set; }
    public string? Nome { get; set; }
    public bool? Ativo { get; set; }
}
