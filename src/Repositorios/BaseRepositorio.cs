using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;

namespace ValriRex.Foco.Backend.Repositorios;

/// <summary>
/// Saves each insert, update and delete at once, without a change log.
/// </summary>
public class BaseRepositorio<T> : IBaseRepositorio<T> where T : class
{
    protected readonly FocoContext _context;

    public BaseRepositorio(FocoContext context)
    {
        _context = context;
    }

    public void Insert(T entity)
    {
        _context.Add(entity);
        _context.SaveChanges();
    }

    public void Update(T entity)
    {
        _context.Update(entity);
        _context.SaveChanges();
    }

    public void Delete(T entity)
    {
        _context.Remove(entity);
        _context.SaveChanges();
    }
}
