/*
 * Carries a requested sort for Recargavaletransporte queries and builds from it an ordering by
 * Idrecarga, ascending unless IsDecrescente is set.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public class RecargaValeTransporteOrdenacao
{
    public CampoOrdenacaoRecargaValeTransporte OrdenarPor { get; set; }
    public bool IsDecrescente { get; set; }

    /// <summary>
    /// The ordering by OrdenarPor's field, ascending or descending.
    /// </summary>
    public Func<IQueryable<Recargavaletransporte>, IOrderedQueryable<Recargavaletransporte>> GetOrdenacao()
    {
        // Returns the lambda unapplied, ready to pass as the repository Select's orderBy.
        return IsDecrescente ? query => query.OrderByDescending(entidade => entidade.Idrecarga) : query => query.OrderBy(entidade => entidade.Idrecarga);
    }
}
