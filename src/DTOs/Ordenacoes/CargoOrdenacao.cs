/*
 * Carries a requested sort for Cargo queries and turns it into a function that orders them by
 * Idcargo, descending when IsDecrescente is true.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public class CargoOrdenacao
{
    public CampoOrdenacaoCargo OrdenarPor { get; set; }
    public bool IsDecrescente { get; set; }

    /// <summary>
    /// The ordering by OrdenarPor's field, ascending or descending.
    /// </summary>
    public Func<IQueryable<Cargo>, IOrderedQueryable<Cargo>> GetOrdenacao()
    {
        // Returns the lambda unapplied, in the form BaseGeraLogRepositorio's Select takes as
        // orderBy.
        return IsDecrescente ? query => query.OrderByDescending(entidade => entidade.Idcargo) : query => query.OrderBy(entidade => entidade.Idcargo);
    }
}
