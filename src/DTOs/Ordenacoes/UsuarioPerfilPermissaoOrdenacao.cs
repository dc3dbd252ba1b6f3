/*
 * Carries a requested sort for UsuarioPerfilPermissao queries and builds from it an ordering by
 * Idusuarioperfilpermissao, ascending unless IsDecrescente is set.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public class UsuarioPerfilPermissaoOrdenacao
{
    public CampoOrdenacaoUsuarioPerfilPermissao OrdenarPor { get; set; }
    public bool IsDecrescente { get; set; }

    /// <summary>
    /// The ordering by OrdenarPor's field, ascending or descending.
    /// </summary>
    public Func<IQueryable<UsuarioPerfilPermissao>, IOrderedQueryable<UsuarioPerfilPermissao>> GetOrdenacao()
    {
        // Returns the lambda unapplied, ready to pass as the repository Select's orderBy argument.
        return IsDecrescente ? query => query.OrderByDescending(entidade => entidade.Idusuarioperfilpermissao) : query => query.OrderBy(entidade => entidade.Idusuarioperfilpermissao);
    }
}
