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
        Insert(entity);
        GravarLog(entity, idUsuario, "Inserido: " + Valores(entity));
    }

    public void Update(T entity, T entityAntes, int id, int? idUsuario)
    {
        var alteracoes = _context.Entry(entity).Properties
            .Select(propriedade => new { propriedade.Metadata.Name, Antes = propriedade.Metadata.PropertyInfo?.GetValue(entityAntes), Depois = propriedade.CurrentValue })
            .Where(campo => !Equals(campo.Antes, campo.Depois))
            .Select(campo => $"{campo.Name}: {campo.Antes} -> {campo.Depois}");
        var descricao = "Alterado: " + string.Join("; ", alteracoes);
        Update(entity);
        GravarLog(entity, idUsuario, descricao);
    }

    public void Delete(T entity, int? idUsuario)
    {
        var descricao = "Excluído: " + Valores(entity);
        var chave = Chave(entity);
        Delete(entity);
        GravarLog(entity, idUsuario, descricao, chave);
    }

    public T? SelectById(int id)
    {
        return _context.Set<T>().Find(id);
    }

    public T? SelectFirst(Expression<Func<T, bool>> where, IEnumerable<string>? includes = null)
    {
        return Consulta(includes).FirstOrDefault(where);
    }

    public int SelectCount(Expression<Func<T, bool>>? where = null)
    {
        return where is null ? _context.Set<T>().Count() : _context.Set<T>().Count(where);
    }

    public IList<T> Select(Expression<Func<T, bool>>? where = null, Func<IQueryable<T>, IOrderedQueryable<T>>? orderBy = null, IEnumerable<string>? includes = null)
    {
        int total = 0;
        return Select(ref total, where, orderBy, includes);
    }

    public IList<T> Select(ref int total, Expression<Func<T, bool>>? expression = null, Func<IQueryable<T>, IOrderedQueryable<T>>? orderBy = null, IEnumerable<string>? includes = null, PaginacaoFiltro? paginacao = null)
    {
        var consulta = Consulta(includes);
        if (expression is not null)
        {
            consulta = consulta.Where(expression);
        }

        total = consulta.Count();
        if (orderBy is not null)
        {
            consulta = orderBy(consulta);
        }

        // Pagina counts from 1.
        if (paginacao is not null)
        {
            consulta = consulta.Skip((paginacao.Pagina - 1) * paginacao.TamanhoPagina).Take(paginacao.TamanhoPagina);
        }

        return consulta.ToList();
    }

    private IQueryable<T> Consulta(IEnumerable<string>? includes)
    {
        return (includes ?? []).Aggregate(_context.Set<T>().AsQueryable(), (consulta, include) => consulta.Include(include));
    }

    private string Valores(T entity)
    {
        return string.Join("; ", _context.Entry(entity).Properties.Select(propriedade => $"{propriedade.Metadata.Name}: {propriedade.CurrentValue}"));
    }

    private string Chave(T entity)
    {
        var entry = _context.Entry(entity);
        return string.Join(",", entry.Metadata.FindPrimaryKey()!.Properties.Select(propriedade => entry.Property(propriedade.Name).CurrentValue));
    }

    private void GravarLog(T entity, int? idUsuario, string descricao, string? chave = null)
    {
        _context.Log.Add(new Log
        {
            Data = DateTime.Now,
            Idusuario = idUsuario,
            Descorigem = typeof(T).Name,
            Idorigem = chave ?? Chave(entity),
            Descricao = descricao
        });
        _context.SaveChanges();
    }
}
