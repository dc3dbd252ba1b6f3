/*
 * Carries a requested sort for FuncionarioFerias queries and builds from it an ordering by
 * IdFuncionarioFerias, ascending unless IsDecrescente is set.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public class FuncionarioFeriasOrdenacao
{
    public CampoOrdenacaoFuncionarioFerias OrdenarPor { get; set; }
    public bool IsDecrescente { get; set; }

    /// <summary>
    /// The ordering by OrdenarPor's field, ascending or descending.
    /// </summary>
    public Func<IQueryable<FuncionarioFerias>, IOrderedQueryable<FuncionarioFerias>> GetOrdenacao()
    {
        // Returns the lambda unapplied, ready to pass as the repository Select's orderBy.
        return IsDecrescente ? query => query.OrderByDescending(entidade => entidade.IdFuncionarioFerias) : query => query.OrderBy(entidade => entidade.IdFuncionarioFerias);
    }
}
