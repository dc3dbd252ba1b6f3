/*
 * Carries a requested sort for Notificacao queries and builds from it an ordering by
 * IdNotificacao, ascending unless IsDecrescente is set.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public class NotificacaoOrdenacao
{
    public CampoOrdenacaoNotificacao OrdenarPor { get; set; }
    public bool IsDecrescente { get; set; }

    /// <summary>
    /// The ordering by OrdenarPor's field, ascending or descending.
    /// </summary>
    public Func<IQueryable<Notificacao>, IOrderedQueryable<Notificacao>> GetOrdenacao()
    {
        // Returns the lambda unapplied, ready to pass as the repository Select's orderBy.
        return IsDecrescente ? query => query.OrderByDescending(entidade => entidade.IdNotificacao) : query => query.OrderBy(entidade => entidade.IdNotificacao);
    }
}
