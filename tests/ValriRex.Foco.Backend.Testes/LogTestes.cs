/*
 * Checks that each write through DepartamentoServico adds one Log row. Each row records the number
 * passed to the call as Idusuario, the entity name and id as its origin, a date, and a description
 * of the values.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.Servicos.Servicos;

namespace ValriRex.Foco.Backend.Testes;

public class LogTestes
{
    [Fact]
    public void InserirAlterarExcluir_UmaLinhaDeLogCada()
    {
        using var banco = new Banco();
        var servico = new DepartamentoServico(banco.Repositorio<Departamento>(), banco.Mapper);

        var departamento = servico.Insert(new CreateDepartamentoDto { Descricao = "Vendas", Ativo = true }, 3).Value!;
        servico.Update(departamento.IdDepartamento, new UpdateDepartamentoDto { Descricao = "Compras", Ativo = true }, 4);
        // This delete takes the entity read from the context instead of an id.
        servico.Delete(banco.Contexto.Departamento.Single(), 5);

        var logs = banco.Contexto.Log.OrderBy(log => log.Idlog).ToList();
        Assert.Equal(new int?[] { 3, 4, 5 }, logs.Select(log => log.Idusuario));
        Assert.All(logs, log => Assert.Equal(("Departamento", departamento.IdDepartamento.ToString()), (log.Descorigem, log.Idorigem)));
        Assert.Contains("Descricao: Vendas", logs[0].Descricao);
        // An update describes only the changed field as old -> new. The insert and delete
        // descriptions are only checked for containing the value.
        Assert.Equal("Alterado: Descricao: Vendas -> Compras", logs[1].Descricao);
        Assert.Contains("Descricao: Compras", logs[2].Descricao);
        Assert.All(logs, log => Assert.NotNull(log.Data));
    }
}
