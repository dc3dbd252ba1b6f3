/*
 * Wraps BaseRepositorio with query helpers and audited writes. Reads build one query from optional
 * include paths and a filter, then order and page it. Each write first saves the entity through
 * the base class, then adds a Log row describing it and saves again, so each audited call makes
 * two SaveChanges.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Filtros;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;

namespace ValriRex.Foco.Backend.Repositorios;

/// <summary>
/// Reads (tracked, so that a service can map onto what it read and save it) and writes; each
/// insert, update and delete also writes one Log row with the user, the entity's type and key and
/// its values.
/// </summary>
public class BaseGeraLogRepositorio<T> : BaseRepositorio<T>, IBaseGeraLogRepositorio<T> where T : class
{
    public BaseGeraLogRepositorio(FocoContext context) : base(context)
    {
    }

    public void Insert(T entity, int? idUsuario)
    {
        // Saving first lets a database-generated key be filled in before Chave reads it.
        Insert(entity);
        GravarLog(Chave(entity), idUsuario, "Inserido: " + Valores(entity));
    }

    public void Update(T entity, T entityAntes, int id, int? idUsuario)
    {
        // Compares each property's current value with the same property read by reflection from
        // entityAntes and keeps only those that differ, e.g. "Descricao: Caixa -> Gerente"; the
        // text is built before the save.
        var alteracoes = _context.Entry(entity).Properties
            .Select(propriedade => new { propriedade.Metadata.Name, Antes = propriedade.Metadata.PropertyInfo?.GetValue(entityAntes), Depois = propriedade.CurrentValue })
            .Where(campo => !Equals(campo.Antes, campo.Depois))
            .Select(campo => $"{campo.Name}: {campo.Antes} -> {campo.Depois}");
        var descricao = "Alterado: " + string.Join("; ", alteracoes);
        Update(entity);
        GravarLog(Chave(entity), idUsuario, descricao);
    }

    public void Delete(T entity, int? idUsuario)
    {
        // Text and key are read while the entity is still tracked, before the delete saves and
        // detaches it.
        var descricao = "Excluído: " + Valores(entity);
        var chave = Chave(entity);
        Delete(entity);
        GravarLog(chave, idUsuario, descricao);
    }

    public T? SelectById(int id)
    {
        // Find returns an entity the context already tracks without querying, else looks the key
        // up; null when none matches.
        return _context.Set<T>().Find(id);
    }

    public T? SelectFirst(Expression<Func<T, bool>> where, IEnumerable<string>? includes = null)
    {
        return Consulta(where, includes).FirstOrDefault();
    }

    public int SelectCount(Expression<Func<T, bool>>? where = null)
    {
        return Consulta(where, null).Count();
    }

    public IList<T> Select(Expression<Func<T, bool>>? where = null, Func<IQueryable<T>, IOrderedQueryable<T>>? orderBy = null, IEnumerable<string>? includes = null)
    {
        return Ordenar(Consulta(where, includes), orderBy).ToList();
    }

    public IList<T> Select(ref int total, Expression<Func<T, bool>>? expression = null, Func<IQueryable<T>, IOrderedQueryable<T>>? orderBy = null, IEnumerable<string>? includes = null, PaginacaoFiltro? paginacao = null)
    {
        var consulta = Consulta(expression, includes);
        // Counting before ordering and paging gives the full match count: with 45 matches, total
        // is 45 whichever page is taken.
        total = consulta.Count();
        consulta = Ordenar(consulta, orderBy);

        // Pagina counts from 1.
        if (paginacao is not null)
        {
            // Pagina 3 with TamanhoPagina 10 skips 20 rows and takes 10, giving rows 21 to 30.
            consulta = consulta.Skip((paginacao.Pagina - 1) * paginacao.TamanhoPagina).Take(paginacao.TamanhoPagina);
        }

        return consulta.ToList();
    }

    private IQueryable<T> Consulta(Expression<Func<T, bool>>? where, IEnumerable<string>? includes)
    {
        // Starts from the whole set and adds one Include per path; a null list adds none. The
        // filter goes on after the includes.
        var consulta = (includes ?? []).Aggregate(_context.Set<T>().AsQueryable(), (consulta, include) => consulta.Include(include));
        return where is null ? consulta : consulta.Where(where);
    }

    private static IQueryable<T> Ordenar(IQueryable<T> consulta, Func<IQueryable<T>, IOrderedQueryable<T>>? orderBy)
    {
        return orderBy is null ? consulta : orderBy(consulta);
    }

    private string Valores(T entity)
    {
        // Lists every mapped property as Name: value, joined by "; "; a null value prints as
        // nothing.
        return string.Join("; ", _context.Entry(entity).Properties.Select(propriedade => $"{propriedade.Metadata.Name}: {propriedade.CurrentValue}"));
    }

    private string Chave(T entity)
    {
        var entry = _context.Entry(entity);
        // Joins the primary key's values with commas, giving "7" for a one-column key.
        return string.Join(",", entry.Metadata.FindPrimaryKey()!.Properties.Select(propriedade => entry.Property(propriedade.Name).CurrentValue));
    }

    private void GravarLog(string chave, int? idUsuario, string descricao)
    {
        _context.Log.Add(new Log
        {
            Data = DateTime.Now,
            Idusuario = idUsuario,
            Descorigem = typeof(T).Name,
            Idorigem = chave,
            Descricao = descricao
        });
        // This save writes only the Log row, since the entity was saved before.
        _context.SaveChanges();
    }
}
