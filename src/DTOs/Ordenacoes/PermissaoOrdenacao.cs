/*
 * Carries a requested sort for Permissao queries and builds from it an ordering by Descricao,
 * ascending unless IsDecrescente is set.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public class PermissaoOrdenacao
{
    public CampoOrdenacaoPermissao OrdenarPor { get; set; }
    public bool IsDecrescente { get; set; }

    /// <summary>
    /// The ordering by OrdenarPor's field, ascending or descending.
    /// </summary>
    public Func<IQueryable<Permissao>, IOrderedQueryable<Permissao>> GetOrdenacao()
    {
        // Returns the lambda unapplied, ready to pass as the repository Select's orderBy.
        return IsDecrescente ? query => query.OrderByDescending(entidade => entidade.Descricao) : query => query.OrderBy(entidade => entidade.Descricao);
    }
}
