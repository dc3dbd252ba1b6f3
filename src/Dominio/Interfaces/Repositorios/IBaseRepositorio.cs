/*
 * Plain insert, update and delete for one entity type, without logging.
 */
namespace ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;

public interface IBaseRepositorio<T> where T : class
{
    void Insert(T entity);

    void Update(T entity);

    void Delete(T entity);
}
