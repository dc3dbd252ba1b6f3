/*
 * Carries a requested sort for Empresa queries and builds from it an ordering by Idemp, ascending
 * unless IsDecrescente is set.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public class EmpresaOrdenacao
{
    public CampoOrdenacaoEmpresa OrdenarPor { get; set; }
    public bool IsDecrescente { get; set; }

    /// <summary>
    /// The ordering by OrdenarPor's field, ascending or descending.
    /// </summary>
    public Func<IQueryable<Empresa>, IOrderedQueryable<Empresa>> GetOrdenacao()
    {
        // The caller runs the returned lambda on its own query, as the repository's Ordenar does.
        return IsDecrescente ? query => query.OrderByDescending(entidade => entidade.Idemp) : query => query.OrderBy(entidade => entidade.Idemp);
    }
}
