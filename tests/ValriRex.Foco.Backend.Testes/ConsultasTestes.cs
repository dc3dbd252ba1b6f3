/*
 * Checks the read-only lookup services for countries, states, cities, schooling, marital status,
 * dependent types and sexes against rows saved directly with fixed ids. Each service is built from
 * a repository on the same in-memory context. It is asked for all rows, a filtered list or one row
 * by id, and the result is compared with what was saved.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Servicos.Servicos;

namespace ValriRex.Foco.Backend.Testes;

/// <summary>
/// The read-only lookups.
/// </summary>
public class ConsultasTestes
{
    [Fact]
    public void Consultas_LinhasDoBancoLidasEMapeadas()
    {
        using var banco = new Banco();
        // Ids are set by hand so that the lookups below can ask for them. Each table gets two
        // rows, and the states and cities differ in country and UF so that the filters pick one.
        banco.Gravar(new Pais { Idpais = 1, Nome = "Brasil" }, new Pais { Idpais = 2, Nome = "Portugal" },
            new Estado { Idestado = 1, Nome = "São Paulo", Uf = "SP", Idpais = 1 }, new Estado { Idestado = 2, Nome = "Lisboa", Uf = "LI", Idpais = 2 },
            new Cidade { Idcidade = 1, Nome = "Campinas", Uf = "SP" }, new Cidade { Idcidade = 2, Nome = "Curitiba", Uf = "PR" },
            new Escolaridade { Idescolaridade = 1, Descricao = "Médio" }, new Escolaridade { Idescolaridade = 2, Descricao = "Superior" },
            new EstadoCivil { Idestadocivil = 1, Descricao = "Solteiro" }, new EstadoCivil { Idestadocivil = 2, Descricao = "Casado" },
            new FuncionarioDependenteTipo { Iddependentetipo = 1, Descricao = "Filho" }, new FuncionarioDependenteTipo { Iddependentetipo = 2, Descricao = "Cônjuge" },
            new Sexo { IdSexo = "F", Descricao = "Feminino" }, new Sexo { IdSexo = "M", Descricao = "Masculino" });

        var pais = new PaisServico(banco.Repositorio<Pais>(), banco.Mapper);
        Assert.Equal(new[] { "Brasil", "Portugal" }, pais.GetTodos().Select(dto => dto.Nome));
        Assert.Equal("Portugal", pais.GetById(2).Nome);
        // An id with no row gives null.
        Assert.Null(pais.GetById(9));

        // The state list takes a country id, and country 1 has only São Paulo.
        Assert.Equal("SP", new EstadoServico(banco.Repositorio<Estado>(), banco.Mapper).GetTodos(1).Single().Uf);
        var cidade = new CidadeServico(banco.Repositorio<Cidade>(), banco.Mapper);
        // Cities are filtered by UF.
        Assert.Equal("Curitiba", cidade.GetTodos("PR").Single().Nome);
        // A null UF applies no filter and returns both cities.
        Assert.Equal(2, cidade.GetTodos(null).Count());
        Assert.Equal("Campinas", cidade.GetById(1).Nome);

        var escolaridade = new EscolaridadeServico(banco.Repositorio<Escolaridade>(), banco.Mapper);
        Assert.Equal((2, "Superior"), (escolaridade.Get().Count(), escolaridade.GetById(2).Descricao));
        var estadoCivil = new EstadoCivilServico(banco.Repositorio<EstadoCivil>(), banco.Mapper);
        Assert.Equal((2, "Casado"), (estadoCivil.GetTodos().Count(), estadoCivil.GetById(2).Descricao));
        var dependenteTipo = new FuncionarioDependenteTipoServico(banco.Repositorio<FuncionarioDependenteTipo>(), banco.Mapper);
        Assert.Equal((2, 2), (dependenteTipo.GetTodos().Count(), dependenteTipo.GetById(2).IdDependenteTipo));
        // Sexes are keyed by a string. The ids are sorted before the comparison, so the order the
        // service returns them in does not matter.
        Assert.Equal(new[] { "F", "M" }, new SexoServico(banco.Repositorio<Sexo>(), banco.Mapper).GetTodos().Select(dto => dto.IdSexo).Order());
    }
}
