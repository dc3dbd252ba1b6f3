/*
 * Covers the company service on the in-memory database: insert, paged and filtered listing, the
 * separate listing by active flag, update, delete, refusal of an empty name, and page order and
 * totals. Companies are created through the service, so their ids come from the database. The
 * paging test expects those ids to run 1 to 5 in insert order.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Foco.Backend.Servicos.Servicos;

namespace ValriRex.Foco.Backend.Testes;

public class EmpresaServicoTestes
{
    [Fact]
    public void Empresas_InserirListarLerAlterarExcluir()
    {
        using var banco = new Banco();
        var servico = new EmpresaServico(banco.Repositorio<Empresa>(), banco.Mapper);

        var acme = servico.Insert(new CreateEmpresaDto { Nome = "Acme Ltda", Ativo = true }, 7).Value!;
        var beta = servico.Insert(new CreateEmpresaDto { Nome = "Acme Filial", Ativo = false }, 7).Value!;
        servico.Insert(new CreateEmpresaDto { Nome = "Outra", Ativo = true }, 7);

        // ' Acme ' matches two of the three names, so TotalLinhas counts both. Page 1 of size 1
        // holds only one of them, which the test expects to be Acme Filial.
        var pagina = servico.Get(new EmpresaFiltro { Nome = " Acme " }, new PaginacaoFiltroDto { Pagina = 1, TamanhoPagina = 1 });
        Assert.Equal(2, pagina.TotalLinhas);
        Assert.Equal(beta.IdEmp, Assert.Single(pagina.ListaOutputDto!).IdEmp);
        // Get with only the ativo argument returns a plain sequence of DTOs instead of a paged
        // response.
        Assert.Equal(new[] { "Acme Filial" }, servico.Get(ativo: false).Select(empresa => empresa.Nome));

        var alterada = servico.Update(acme.IdEmp, new UpdateEmpresaDto { Nome = "Acme S.A.", Ativo = true }, 7);
        Assert.True(alterada.IsSucesso);
        Assert.Equal("Acme S.A.", servico.GetById(acme.IdEmp).Nome);

        // After the delete, GetById gives null, and a second delete fails with
        // EntidadeNaoEncontrada.Empresa.
        Assert.True(servico.Delete(acme.IdEmp, 7).IsSucesso);
        Assert.Null(servico.GetById(acme.IdEmp));
        Assert.Equal("EntidadeNaoEncontrada.Empresa", servico.Delete(acme.IdEmp, 7).ListaRespostaErro![0].Code);
    }

    [Fact]
    public void NomeVazio_RecusadoComAlertaNoCampoNome()
    {
        using var banco = new Banco();
        var servico = new EmpresaServico(banco.Repositorio<Empresa>(), banco.Mapper);

        var resultado = servico.Insert(new CreateEmpresaDto { Nome = "", Ativo = true }, 7);

        Assert.False(resultado.IsSucesso);
        // Every error for an empty name carries code Alerta and target Nome, and no row is saved.
        Assert.All(resultado.ListaRespostaErro!, erro => Assert.Equal(("Alerta", "Nome"), (erro.Code, erro.Target)));
        Assert.Empty(banco.Contexto.Empresa);
    }

    [Fact]
    public void Paginacao_TotalDasLinhasFiltradasPaginasSeguidasNasDuasOrdens()
    {
        using var banco = new Banco();
        var servico = new EmpresaServico(banco.Repositorio<Empresa>(), banco.Mapper);
        for (var numero = 1; numero <= 5; numero++)
        {
            // The trailing argument is null here and the insert is still expected to succeed.
            servico.Insert(new CreateEmpresaDto { Nome = "Empresa " + numero, Ativo = true }, null);
        }

        var segunda = new PaginacaoFiltroDto { Pagina = 2, TamanhoPagina = 2 };
        // For page 2 of size 2, ids 1 to 5 ascending give 3 and 4, and descending from 5 give 3
        // and 2.
        var crescente = servico.Get(null, segunda, new EmpresaOrdenacao { OrdenarPor = CampoOrdenacaoEmpresa.Id });
        var decrescente = servico.Get(null, segunda, new EmpresaOrdenacao { OrdenarPor = CampoOrdenacaoEmpresa.Id, IsDecrescente = true });

        // The response echoes the page and size requested and counts all 5 rows, not just the 2 on
        // the page.
        Assert.Equal((5, 2, 2), (crescente.TotalLinhas, crescente.Pagina, crescente.TamanhoPagina));
        Assert.Equal(new[] { 3, 4 }, crescente.ListaOutputDto!.Select(empresa => empresa.IdEmp));
        Assert.Equal(new[] { 3, 2 }, decrescente.ListaOutputDto!.Select(empresa => empresa.IdEmp));
        // Passing ativo as null returns all five companies.
        Assert.Equal(5, servico.Get(ativo: null).Count());
    }
}
