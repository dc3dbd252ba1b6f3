/*
 * Runs the register services for job positions, departments, company–position links,
 * company–department links and transport card types, each against a fresh in-memory database.
 * Parent rows are saved directly with Gravar so that their generated keys can go into DTOs, and
 * some link rows are saved the same way to drive the company filters. Each test inserts, lists
 * with filters, reads by id and updates, and the link tests also delete. Each test then checks the
 * message, code or target the service returns for bad input.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Foco.Backend.Servicos.Servicos;

namespace ValriRex.Foco.Backend.Testes;

/// <summary>
/// Job positions, departments, their links to companies and transport card types.
/// </summary>
public class CadastrosTestes
{
    [Fact]
    public void Cargos_InserirListarPorDescricaoEEmpresaLerAlterar()
    {
        using var banco = new Banco();
        var servico = new CargoServico(banco.Repositorio<Cargo>(), banco.Mapper);
        var empresa = new Empresa { Nome = "Acme", Ativo = true };
        // SaveChanges fills in the company's generated Idemp before the link row below uses it.
        banco.Gravar(empresa);

        // The result's Value is a read DTO, spelled IdCargo, while the entity spells it Idcargo.
        // Its id feeds the link row.
        var desenvolvedor = servico.Insert(new CreateCargoDto { Descricao = "Desenvolvedor", Ativo = true }, 1).Value!;
        servico.Insert(new CreateCargoDto { Descricao = "Analista", Ativo = true }, 1);
        // Only Desenvolvedor is linked to the company, so the company filter below should return
        // it alone.
        banco.Gravar(new EmpresaCargo { Idemp = empresa.Idemp, Idcargo = desenvolvedor.IdCargo, Salarioinicial = 3000 });

        // The test expects ' des' to match 'Desenvolvedor' but not 'Analista', so neither the
        // leading space nor the letter case blocks a match.
        Assert.Equal("Desenvolvedor", Assert.Single(servico.Get(new CargoFiltro { Descricao = " des" }).ListaOutputDto!).Descricao);
        Assert.Equal("Desenvolvedor", Assert.Single(servico.Get(new CargoFiltro { IdEmp = empresa.Idemp }).ListaOutputDto!).Descricao);
        // With no filter, both positions are counted.
        Assert.Equal(2, servico.Get().TotalLinhas);

        // Update takes the id and returns the updated DTO, and GetById then reads the stored
        // change back.
        Assert.Equal("Desenvolvedor Pleno", servico.Update(desenvolvedor.IdCargo, new UpdateCargoDto { Descricao = "Desenvolvedor Pleno", Ativo = true }, 1).Value!.Descricao);
        Assert.Equal("Desenvolvedor Pleno", servico.GetById(desenvolvedor.IdCargo).Descricao);

        // Fifty-one characters is one past the 50 allowed. The message names the column DescCargo
        // and the rule's range.
        var longa = servico.Insert(new CreateCargoDto { Descricao = new string('a', 51), Ativo = true }, 1);
        Assert.Equal("O campo 'DescCargo' não atende a condição: De 1 a 50 caracteres", Assert.Single(longa.ListaRespostaErro!).Message);
    }

    [Fact]
    public void Departamentos_InserirListarPorEmpresaEAtivoLerAlterar()
    {
        using var banco = new Banco();
        var servico = new DepartamentoServico(banco.Repositorio<Departamento>(), banco.Mapper);
        var empresa = new Empresa { Nome = "Acme", Ativo = true };
        banco.Gravar(empresa);

        var vendas = servico.Insert(new CreateDepartamentoDto { Descricao = "Vendas", Ativo = true }, 1).Value!;
        servico.Insert(new CreateDepartamentoDto { Descricao = "Compras", Ativo = false }, 1);
        // Compras was saved inactive and only Vendas is linked to the company, so each filter
        // below picks a different single row.
        banco.Gravar(new EmpresaDepartamento { Idemp = empresa.Idemp, Iddepartamento = vendas.IdDepartamento });

        Assert.Equal("Vendas", Assert.Single(servico.Get(new DepartamentoFiltro { IdEmp = empresa.Idemp }).ListaOutputDto!).Descricao);
        Assert.Equal("Compras", Assert.Single(servico.Get(new DepartamentoFiltro { Ativo = false }).ListaOutputDto!).Descricao);
        Assert.Equal("Financeiro", servico.Update(vendas.IdDepartamento, new UpdateDepartamentoDto { Descricao = "Financeiro", Ativo = true }, 1).Value!.Descricao);
        Assert.Equal("Financeiro", servico.GetById(vendas.IdDepartamento).Descricao);

        // A description made only of spaces is refused with a single error that targets Descricao.
        var branco = servico.Insert(new CreateDepartamentoDto { Descricao = "   ", Ativo = true }, 1);
        Assert.Equal("Descricao", Assert.Single(branco.ListaRespostaErro!).Target);
    }

    [Fact]
    public void EmpresaCargos_InserirListarLerComNomesAlterarExcluir_ParRepetidoESalarioNegativoRecusados()
    {
        using var banco = new Banco();
        var servico = new EmpresaCargoServico(banco.Repositorio<EmpresaCargo>(), banco.Mapper);
        var empresa = new Empresa { Nome = "Acme", Ativo = true };
        var analista = new Cargo { Descricao = "Analista", Ativo = true };
        var gerente = new Cargo { Descricao = "Gerente", Ativo = true };
        // The company and both positions are saved first so that their generated ids can go into
        // the link DTOs.
        banco.Gravar(empresa, analista, gerente);

        var vinculo = servico.Insert(new CreateEmpresaCargoDto { IdEmp = empresa.Idemp, IdCargo = analista.Idcargo, SalarioInicial = 3000 }, 1).Value!;
        // A starting salary of 0 is accepted. The later -1 is refused with the 'igual ou maior que
        // zero' message.
        servico.Insert(new CreateEmpresaCargoDto { IdEmp = empresa.Idemp, IdCargo = gerente.Idcargo, SalarioInicial = 0 }, 1);
        // The returned link DTO carries the company name and the position description taken from
        // the related rows.
        Assert.Equal(("Acme", "Analista"), (vinculo.NomeEmpresa, vinculo.DescricaoCargo));
        // Listing by company gives both links, which the test expects in the order Analista,
        // Gerente.
        Assert.Equal(new[] { "Analista", "Gerente" }, servico.Get(new EmpresaCargoFiltro { IdEmp = empresa.Idemp }).ListaOutputDto!.Select(dto => dto.DescricaoCargo));

        servico.Update(vinculo.IdEmpCargo, new UpdateEmpresaCargoDto { IdEmp = empresa.Idemp, IdCargo = analista.Idcargo, SalarioInicial = 3500 }, 1);
        Assert.Equal(3500, servico.GetById(vinculo.IdEmpCargo).SalarioInicial);

        // A second link for the same company and position is refused with code ChaveUnica,
        // whatever the salary.
        Assert.Equal("ChaveUnica", servico.Insert(new CreateEmpresaCargoDto { IdEmp = empresa.Idemp, IdCargo = analista.Idcargo, SalarioInicial = 1 }, 1).ListaRespostaErro!.Single().Code);
        var negativo = servico.Update(vinculo.IdEmpCargo, new UpdateEmpresaCargoDto { IdEmp = empresa.Idemp, IdCargo = analista.Idcargo, SalarioInicial = -1 }, 1);
        Assert.Equal("Salario inicial não atende a condição: igual ou maior que zero", negativo.ListaRespostaErro!.Single().Message);

        // The first delete by id succeeds and leaves one link. Deleting the same id again reports
        // EntidadeNaoEncontrada.EmpresaCargo.
        Assert.True(servico.Delete(vinculo.IdEmpCargo, 1).IsSucesso);
        Assert.Equal(1, servico.Get().TotalLinhas);
        Assert.Equal("EntidadeNaoEncontrada.EmpresaCargo", servico.Delete(vinculo.IdEmpCargo, 1).ListaRespostaErro!.Single().Code);
    }

    [Fact]
    public void EmpresaDepartamentos_InserirListarLerExcluir_ParRepetidoRecusado()
    {
        using var banco = new Banco();
        var servico = new EmpresaDepartamentoServico(banco.Repositorio<EmpresaDepartamento>(), banco.Mapper);
        var acme = new Empresa { Nome = "Acme", Ativo = true };
        var beta = new Empresa { Nome = "Beta", Ativo = true };
        var vendas = new Departamento { Descricao = "Vendas", Ativo = true };
        banco.Gravar(acme, beta, vendas);

        var vinculo = servico.Insert(new CreateEmpresaDepartamentoDto { IdEmp = acme.Idemp, IdDepartamento = vendas.Iddepartamento }, 1).Value!;
        // Linking the same department to a second company is allowed. Only a repeated
        // company–department pair is refused below.
        servico.Insert(new CreateEmpresaDepartamentoDto { IdEmp = beta.Idemp, IdDepartamento = vendas.Iddepartamento }, 1);
        Assert.Equal(("Acme", "Vendas"), (vinculo.NomeEmpresa, vinculo.DescricaoDepartamento));
        // Filtering by Beta's id narrows the list to Beta's link.
        Assert.Equal("Beta", Assert.Single(servico.Get(new EmpresaDepartamentoFiltro { IdEmp = beta.Idemp }).ListaOutputDto!).NomeEmpresa);
        Assert.Equal(acme.Idemp, servico.GetById(vinculo.IdEmpDepartamento).IdEmp);

        Assert.Equal("ChaveUnica", servico.Insert(new CreateEmpresaDepartamentoDto { IdEmp = acme.Idemp, IdDepartamento = vendas.Iddepartamento }, 1).ListaRespostaErro!.Single().Code);
        Assert.True(servico.Delete(vinculo.IdEmpDepartamento, 1).IsSucesso);
        // After the delete, only Beta's link is counted.
        Assert.Equal(1, servico.Get().TotalLinhas);
    }

    [Fact]
    public void TiposDeCartao_InserirListarComFiltroEOrdemLerAlterar()
    {
        using var banco = new Banco();
        var servico = new FuncionarioValeTransporteTipoCartaoServico(banco.Repositorio<Funcionariovaletransportetipocartao>(), banco.Mapper);

        var comum = servico.Insert(new CreateFuncionarioValeTransporteTipoCartaoDto { Descricao = "Cartão Comum", Ativo = true }, 1).Value!;
        servico.Insert(new CreateFuncionarioValeTransporteTipoCartaoDto { Descricao = "Cartão Escolar", Ativo = true }, 1);
        // Bilhete does not contain 'cart', so it drops out of the filtered list below.
        servico.Insert(new CreateFuncionarioValeTransporteTipoCartaoDto { Descricao = "Bilhete", Ativo = true }, 1);

        // Filtering on ' CART' and ordering by id descending should give the later insert, Cartão
        // Escolar, first.
        var cartoes = servico.Get(new FuncionarioValeTransporteTipoCartaoFiltro { Descricao = " CART" }, null,
            new FuncionarioValeTransporteTipoCartaoOrdenacao { OrdenarPor = CampoOrdenacaoFuncionarioValeTransporteTipoCartao.Id, IsDecrescente = true });
        Assert.Equal(new[] { "Cartão Escolar", "Cartão Comum" }, cartoes.ListaOutputDto!.Select(dto => dto.Descricao));

        // Update can switch a card type to inactive, and GetById reads the false back.
        Assert.Equal(false, servico.Update(comum.IdTipoCartao, new UpdateFuncionarioValeTransporteTipoCartaoDto { Descricao = "Cartão Comum", Ativo = false }, 1).Value!.Ativo);
        Assert.Equal(false, servico.GetById(comum.IdTipoCartao)!.Ativo);
    }
}
