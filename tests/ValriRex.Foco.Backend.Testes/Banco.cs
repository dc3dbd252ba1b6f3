using AutoMapper;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Repositorios;
using ValriRex.Foco.Backend.Servicos.Mapeamentos;

namespace ValriRex.Foco.Backend.Testes;

/// <summary>
/// A FocoContext on a SQLite database in memory with its schema, and the mapper, as a caller
/// builds them.
/// </summary>
public sealed class Banco : IDisposable
{
    private readonly SqliteConnection _conexao = new("DataSource=:memory:");

    public Banco()
    {
        _conexao.Open();
        Contexto = new FocoContext(new DbContextOptionsBuilder<FocoContext>().UseSqlite(_conexao).Options);
        Contexto.Database.EnsureCreated();
    }

    public FocoContext Contexto { get; }

    public IMapper Mapper { get; } = new MapperConfiguration(configuracao => configuracao.AddProfile<MapeamentoProfile>()).CreateMapper();

    public BaseGeraLogRepositorio<T> Repositorio<T>() where T : class => new(Contexto);

    /// <summary>
    /// Saves rows that a test needs in place, outside the services.
    /// </summary>
    public void Gravar(params object[] linhas)
    {
        Contexto.AddRange(linhas);
        Contexto.SaveChanges();
    }

    public void Dispose()
    {
        Contexto.Dispose();
        _conexao.Dispose();
    }
}
