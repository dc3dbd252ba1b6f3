/*
 * Carries a requested sort for NotificacaoTipo queries and builds from it an ordering by
 * IdTipoNotificacao, ascending unless IsDecrescente is set.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public class NotificacaoTipoOrdenacao
{
    public CampoOrdenacaoNotificacaoTipo OrdenarPor { get; set; }
    public bool IsDecrescente { get; set; }

    /// <summary>
    /// The ordering by OrdenarPor's field, ascending or descending.
    /// </summary>
    public Func<IQueryable<NotificacaoTipo>, IOrderedQueryable<NotificacaoTipo>> GetOrdenacao()
    {
        // Returns the lambda unapplied, ready to pass as the repository Select's orderBy.
        return IsDecrescente ? query => query.OrderByDescending(entidade => entidade.IdTipoNotificacao) : query => query.OrderBy(entidade => entidade.IdTipoNotificacao);
    }
}
