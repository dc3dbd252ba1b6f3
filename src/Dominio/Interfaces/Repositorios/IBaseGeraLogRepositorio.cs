using System.Linq.Expressions;
using ValriRex.Foco.Backend.Dominio.Filtros;

namespace ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;

/// <summary>
/// A repository whose inserts, updates and deletes each write a Log row with the acting user.
/// </summary>
public interface IBaseGeraLogRepositorio<T> where T : class
{
    void Insert(T entity, int? idUsuario);

    void Update(T entity, T entityAntes, int id, int? idUsuario);

    void Delete(T entity, int? idUsuario);

    T? SelectById(int id);

    T? SelectFirst(Expression<Func<T, bool>> where, IEnumerable<string>? includes = null);

    int SelectCount(Expression<Func<T, bool>>? where = null);

    IList<T> Select(Expression<Func<T, bool>>? where = null, Func<IQueryable<T>, IOrderedQueryable<T>>? orderBy = null, IEnumerable<string>? includes = null);

    /// <summary>
    /// Filters, writes the count of the filtered rows into total, then orders and takes the page.
    /// </summary>
    IList<T> Select(ref int total, Expression<Func<T, bool>>? expression = null, Func<IQueryable<T>, IOrderedQueryable<T>>? orderBy = null, IEnumerable<string>? includes = null, PaginacaoFiltro? paginacao = null);
}
