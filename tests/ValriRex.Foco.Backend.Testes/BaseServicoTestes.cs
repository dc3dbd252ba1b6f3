/*
 * Exercises BaseServico through a bare subclass over Cargo, wired to a plain BaseRepositorio on
 * the in-memory database. One test runs insert, update and delete and expects no Log rows. The
 * other checks the error codes for invalid fields and for a missing entity.
 */
using AutoMapper;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.Repositorios;
using ValriRex.Foco.Backend.Servicos.Servicos;
using ValriRex.Foco.Backend.Servicos.Validadores;

namespace ValriRex.Foco.Backend.Testes;

/// <summary>
/// The unlogged base service, as a caller's own service derives from it.
/// </summary>
public class BaseServicoTestes
{
    /// <summary>
    /// Adds nothing of its own and exists only so that the base class can be constructed.
    /// </summary>
    private class CargoSemLogServico : BaseServico<Cargo>
    {
        public CargoSemLogServico(IBaseRepositorio<Cargo> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
        {
        }
    }

    [Fact]
    public void InserirAlterarExcluir_SemLog()
    {
        using var banco = new Banco();
        var servico = new CargoSemLogServico(new BaseRepositorio<Cargo>(banco.Contexto), banco.Mapper);

        // The DTO and the validator are type arguments. The saved entity comes back in the untyped
        // Value, which is why it is cast.
        var cargo = (Cargo)servico.Insert<CreateCargoDto, CargoValidador>(new CreateCargoDto { Descricao = "Analista", Ativo = true }).Value!;
        servico.Insert<CreateCargoDto, CargoValidador>(new CreateCargoDto { Descricao = "Gerente", Ativo = true });
        // This Update takes the entity itself instead of an id. The new description and the false
        // flag are then read back from the table.
        Assert.True(servico.Update<UpdateCargoDto, CargoValidador>(new UpdateCargoDto { Descricao = "Analista Sênior", Ativo = false }, cargo).IsSucesso);
        Assert.Equal(false, banco.Contexto.Cargo.Single(linha => linha.Descricao == "Analista Sênior").Ativo);

        // After the delete only Gerente remains, and Log stays empty because this service writes
        // no log rows.
        servico.Delete(cargo);
        Assert.Equal(new[] { "Gerente" }, banco.Contexto.Cargo.Select(linha => linha.Descricao));
        Assert.Empty(banco.Contexto.Log);
    }

    [Fact]
    public void Recusas_CampoInvalidoEEntidadeNaoEncontrada()
    {
        using var banco = new Banco();
        var servico = new CargoSemLogServico(new BaseRepositorio<Cargo>(banco.Contexto), banco.Mapper);

        // With both fields null, the test expects two errors on Descricao and then one on Ativo,
        // in that order.
        var invalido = servico.Insert<CreateCargoDto, CargoValidador>(new CreateCargoDto { Descricao = null, Ativo = null });
        // A null entity gives EntidadeNaoEncontrada followed by the entity type name, and no Cargo
        // row is written.
        var naoEncontrado = servico.Update<UpdateCargoDto, CargoValidador>(new UpdateCargoDto { Descricao = "Analista", Ativo = true }, null!);

        Assert.Equal(new[] { "CampoInvalido.Descricao", "CampoInvalido.Descricao", "CampoInvalido.Ativo" }, invalido.ListaRespostaErro!.Select(erro => erro.Code));
        Assert.Equal("EntidadeNaoEncontrada.Cargo", naoEncontrado.ListaRespostaErro!.Single().Code);
        Assert.Empty(banco.Contexto.Cargo);
    }
}
