/*
 * Carries a requested sort for Funcionariovaletransportetipocartao queries and builds from it an
 * ordering by Idtipocartao, ascending unless IsDecrescente is set to true.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public class FuncionarioValeTransporteTipoCartaoOrdenacao
{
    public CampoOrdenacaoFuncionarioValeTransporteTipoCartao OrdenarPor { get; set; }
    public bool IsDecrescente { get; set; }

    /// <summary>
    /// The ordering by OrdenarPor's field, ascending or descending.
    /// </summary>
    public Func<IQueryable<Funcionariovaletransportetipocartao>, IOrderedQueryable<Funcionariovaletransportetipocartao>> GetOrdenacao()
    {
        // Returns the lambda unapplied, ready to pass as the repository Select's orderBy argument.
        return IsDecrescente ? query => query.OrderByDescending(entidade => entidade.Idtipocartao) : query => query.OrderBy(entidade => entidade.Idtipocartao);
    }
}
