/*
 * Carries a requested sort for UsuarioPerfilNotificacao queries and builds from it an ordering by
 * IdPerfilNotificacao, ascending unless IsDecrescente is set.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public class UsuarioPerfilNotificacaoOrdenacao
{
    public CampoOrdenacaoUsuarioPerfilNotificacao OrdenarPor { get; set; }
    public bool IsDecrescente { get; set; }

    /// <summary>
    /// The ordering by OrdenarPor's field, ascending or descending.
    /// </summary>
    public Func<IQueryable<UsuarioPerfilNotificacao>, IOrderedQueryable<UsuarioPerfilNotificacao>> GetOrdenacao()
    {
        // Returns the lambda unapplied, ready to pass as the repository Select's orderBy argument.
        return IsDecrescente ? query => query.OrderByDescending(entidade => entidade.IdPerfilNotificacao) : query => query.OrderBy(entidade => entidade.IdPerfilNotificacao);
    }
}
