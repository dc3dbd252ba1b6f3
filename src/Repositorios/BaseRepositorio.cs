using Microsoft.EntityFrameworkCore;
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

    /// <summary>
    /// A tracked entity is saved as it is; only one the context does not track is attached, so that
    /// the entities included with it are not written again.
    /// </summary>
    public void Update(T entity)
    {
        if (_context.Entry(entity).State == EntityState.Detached)
        {
            _context.Update(entity);
        }

        _context.SaveChanges();
    }

    public void Delete(T entity)
    {
        _context.Remove(entity);
        _context.SaveChanges();
    }
}
