/*
 * Checks the vale-transporte recharge service, which on insert builds one item per active employee
 * of the chosen company. Each item is priced from that employee's transport passes, with days
 * removed for any vacation inside the period. Passes are read through a separate repository and
 * vacations through a FuncionarioFeriasServico, so both tests wire the same four collaborators.
 * The second test covers filters, the period label, updates and the active flag. That last part
 * shows that two active recharges of one company may not share a period.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.Servicos.Servicos;

namespace ValriRex.Foco.Backend.Testes;

public class RecargaValeTransporteTestes
{
    /// <summary>
    /// December 2026 runs from Tuesday the 1st to Thursday the 31st, and both tests use it as the
    /// recharge period.
    /// </summary>
    private static readonly DateTime Inicio = new(2026, 12, 1), Fim = new(2026, 12, 31);

    [Fact]
    public void Recarga_ItensPorFuncionarioAtivoDaEmpresa_ComFeriasEPeriodoRepetidoRecusado()
    {
        using var banco = new Banco();
        var servico = new RecargaValeTransporteServico(banco.Repositorio<Recargavaletransporte>(), banco.Mapper,
            banco.Repositorio<Funcionariovaletransporte>(), new FuncionarioFeriasServico(banco.Repositorio<FuncionarioFerias>(), banco.Mapper));
        var acme = new Empresa { Nome = "Acme", Ativo = true };
        var beta = new Empresa { Nome = "Beta", Ativo = true };
        var cartao = new Funcionariovaletransportetipocartao { Descricao = "Comum", Ativo = true };
        var ana = new Funcionario { Nomecompleto = "Ana", Ativo = true };
        var bruno = new Funcionario { Nomecompleto = "Bruno", Ativo = true };
        var carla = new Funcionario { Nomecompleto = "Carla", Ativo = false };
        // Carla is inactive, so she gets no item even though she has an Acme position and a pass.
        banco.Gravar(new Aspnetuser { Id = 1, NormalizedUserName = "ADMIN" }, acme, beta, cartao, ana, bruno, carla);
        FuncionarioPosicao Posicao(Funcionario funcionario, Empresa empresa, DateTime inicio) => new() { Idfuncionario = funcionario.Idfuncionario, Idemp = empresa.Idemp, Datainicio = inicio };
        Funcionariovaletransporte Passe(Funcionario funcionario, string numero, decimal tarifa) => new() { Idfuncionario = funcionario.Idfuncionario, Idtipocartao = cartao.Idtipocartao, Numerocartao = numero, Valortarifa = tarifa, Quantidadepordia = 2 };
        // Ana was at Beta from 2025, then at Acme from January 2026, and is placed at Beta again
        // 30 days from today. The test expects her in Acme's recharge, so a position starting
        // after today does not move her.
        banco.Gravar(Posicao(ana, beta, new DateTime(2025, 1, 1)), Posicao(ana, acme, new DateTime(2026, 1, 1)), Posicao(ana, beta, DateTime.Today.AddDays(30)),
            Posicao(bruno, acme, new DateTime(2026, 1, 1)), Posicao(carla, acme, new DateTime(2026, 1, 1)),
            Passe(ana, "111", 4.40m), Passe(ana, "111", 5.00m), Passe(bruno, "222", 5.00m), Passe(carla, "333", 5.00m),
            new FuncionarioFerias { IdFuncionario = bruno.Idfuncionario, DataInicio = new DateTime(2026, 12, 7), DataFim = new DateTime(2026, 12, 11), Is13Ferias = false });

        // Ana, who has no vacation, keeps the full 22 days in her item.
        var novaRecarga = new CreateRecargaValeTransporteDto { DataInicio = Inicio, DataFim = Fim, QuantidadeDias = 22, IdEmp = acme.Idemp, Ativo = true };
        var recarga = servico.Insert(novaRecarga, 1).Value!;

        // The trailing Insert argument becomes IdUsuarioCriacao, and that user is seeded as
        // Aspnetuser 1.
        Assert.Equal((1, "Acme"), (recarga.IdUsuarioCriacao, recarga.NomeEmpresa));
        Assert.NotNull(recarga.DataCriacao);
        var itens = recarga.ListaRecargaValeTransporteItem!.OrderBy(item => item.IdFuncionario).ToList();
        Assert.Equal(new int?[] { ana.Idfuncionario, bruno.Idfuncionario }, itens.Select(item => item.IdFuncionario));
        // Ana's two passes both count, at 2 uses a day: (4.40 + 5.00) × 2 = 18.80 a day. Then 22 ×
        // 18.80 = 413.60, which is expected as both the forecast and the recharged value.
        Assert.Equal((22, 18.80m, 413.60m, 413.60m, false, null), (itens[0].QuantidadeDias, itens[0].ValorTarifaPorDia, itens[0].ValorPrevisto, itens[0].ValorRecarregado, itens[0].IsFerias, itens[0].Observacao));
        // Bruno's vacation from 7 to 11 December covers five weekdays, leaving 22 − 5 = 17 days.
        // At 5.00 × 2 = 10.00 a day this gives 170.00, with IsFerias set and Observacao "Férias".
        Assert.Equal((17, 10.00m, 170.00m, 170.00m, true, "Férias"), (itens[1].QuantidadeDias, itens[1].ValorTarifaPorDia, itens[1].ValorPrevisto, itens[1].ValorRecarregado, itens[1].IsFerias, itens[1].Observacao));

        // Inserting the same company and period again is refused, and the table still holds a
        // single recharge.
        var repetida = servico.Insert(novaRecarga, 1);
        Assert.Equal("Esta empresa já tem uma recarga para o período selecionado.", repetida.ListaRespostaErro!.Single().Message);
        Assert.Single(banco.Contexto.Recargavaletransporte);
    }

    [Fact]
    public void Recarga_ListarLerPeriodoAlterarEReativarSobreDuplicata()
    {
        using var banco = new Banco();
        var servico = new RecargaValeTransporteServico(banco.Repositorio<Recargavaletransporte>(), banco.Mapper,
            banco.Repositorio<Funcionariovaletransporte>(), new FuncionarioFeriasServico(banco.Repositorio<FuncionarioFerias>(), banco.Mapper));
        var acme = new Empresa { Nome = "Acme", Ativo = true };
        banco.Gravar(new Aspnetuser { Id = 1, NormalizedUserName = "ADMIN" }, acme, new Empresa { Nome = "Beta", Ativo = true });
        CreateRecargaValeTransporteDto Nova(int idEmp) => new() { DataInicio = Inicio, DataFim = Fim, QuantidadeDias = 22, IdEmp = idEmp, Ativo = true };

        var primeira = servico.Insert(Nova(acme.Idemp), 1).Value!;
        // Acme.Idemp + 1 relies on Beta receiving the next key, so this second recharge belongs to
        // Beta.
        servico.Insert(Nova(acme.Idemp + 1), 1);

        // " acme", with a leading space and in lower case, still finds Acme. The creator filter
        // "adm" matches ADMIN on both recharges.
        Assert.Equal(primeira.IdRecarga, Assert.Single(servico.Get(new RecargaValeTransporteFiltro { NomeEmpresa = " acme" }).ListaOutputDto!).IdRecarga);
        Assert.Equal(2, servico.Get(new RecargaValeTransporteFiltro { NomeUsuarioCriacao = "adm" }).TotalLinhas);
        // GetByPeriodo labels a recharge with its start and end dates as dd/MM/yyyy, followed by
        // the company name in brackets.
        Assert.Equal("01/12/2026 - 31/12/2026 [Acme]", servico.GetByPeriodo(new RecargaValeTransporteFiltro { IdEmp = acme.Idemp }).Single().Periodo);

        var alterada = servico.Update(primeira.IdRecarga, new UpdateRecargaValeTransporteDto { DataInicio = Inicio, DataFim = Fim, QuantidadeDias = 21, IdEmp = acme.Idemp, Ativo = true }, 1);
        Assert.Equal(21, alterada.Value!.QuantidadeDias);
        // Deactivating the first recharge frees its period, so a new Acme recharge for the same
        // dates is accepted.
        Assert.Equal(false, servico.Update_Ativo(primeira.IdRecarga, new UpdateRecargaValeTransporteDto_Ativo { Ativo = false }, 1).Value!.Ativo);
        Assert.True(servico.Insert(Nova(acme.Idemp), 1).IsSucesso);

        // Reactivating the old recharge would duplicate that period, so it is refused with code
        // Alerta and stays inactive.
        var reativada = servico.Update_Ativo(primeira.IdRecarga, new UpdateRecargaValeTransporteDto_Ativo { Ativo = true }, 1);
        Assert.Equal("Alerta", reativada.ListaRespostaErro!.Single().Code);
        Assert.Equal(false, servico.GetById(primeira.IdRecarga).Ativo);
        // 11 December is a Friday and the 14th a Monday. Counting both ends and skipping the
        // weekend gives 2.
        Assert.Equal(2, servico.ContarDiasUteis(new DateTime(2026, 12, 11), new DateTime(2026, 12, 14)));
    }
}
