/*
 * Drives the notification, notification-type and profile-notification services against a fresh
 * Banco in each test. Lookup rows are seeded with Gravar, and the services then run over them.
 * Each service gets the repository for its entity and the shared Mapper. Calls that change data
 * also take a trailing integer, which stays constant within each test. Failures are read from
 * ListaRespostaErro, and the tests match its Code, Target and Message exactly.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.Servicos.Servicos;

namespace ValriRex.Foco.Backend.Testes;

/// <summary>
/// Notifications, their types and the types linked to each profile.
/// </summary>
public class NotificacoesTestes
{
    [Fact]
    public void Notificacoes_InserirListarPorUsuarioEPeriodoLerVisualizarExcluir()
    {
        using var banco = new Banco();
        var servico = new NotificacaoServico(banco.Repositorio<Notificacao>(), banco.Mapper);
        var aviso = new NotificacaoTipo { Descricao = "Aviso", Ativo = true };
        // The type is stored before Nova is defined because Nova reads the IdTipoNotificacao that
        // Gravar leaves on the entity.
        banco.Gravar(aviso);
        CreateNotificacaoDto Nova(int idUsuario, int dia) => new() { IdTipoNotificacao = aviso.IdTipoNotificacao, IdUsuario = idUsuario, Data = new DateTime(2026, 12, dia), Descricao = "Férias aprovadas", IsVisualizado = false };

        // Three notifications are inserted: user 1 on 1 and 10 December, and user 2 on 20
        // December. The DescricaoTipoNotificacao of the first result shows that the insert returns
        // the type's description, not just its key.
        var primeira = servico.Insert(Nova(1, 1), 9).Value!;
        servico.Insert(Nova(1, 10), 9);
        servico.Insert(Nova(2, 20), 9);
        Assert.Equal("Aviso", primeira.DescricaoTipoNotificacao);

        // Filtering by user 1 yields days 10 then 1, so results come newest first.
        Assert.Equal(new[] { 10, 1 }, servico.Get(new NotificacaoFiltro { IdUsuario = 1 }).ListaOutputDto!.Select(dto => dto.Data!.Value.Day));
        // Both period bounds are inclusive. The range 10–20 December keeps day 10 (user 1) and day
        // 20 (user 2) and drops day 1.
        var periodo = servico.Get(new NotificacaoFiltro { DataMinimo = new DateTime(2026, 12, 10), DataMaximo = new DateTime(2026, 12, 20) });
        Assert.Equal(new[] { 20, 10 }, periodo.ListaOutputDto!.Select(dto => dto.Data!.Value.Day));

        // UpdateVisualizadoNotificacaoDto changes only the read flag, and GetById confirms that
        // the change was stored.
        Assert.Equal(true, servico.Update(primeira.IdNotificacao, new UpdateVisualizadoNotificacaoDto { IsVisualizado = true }, 9).Value!.IsVisualizado);
        Assert.Equal(true, servico.GetById(primeira.IdNotificacao).IsVisualizado);
        Assert.True(servico.Delete(primeira.IdNotificacao, 9).IsSucesso);
        // A second delete of the same id fails with code EntidadeNaoEncontrada.Notificacao instead
        // of succeeding again.
        Assert.Equal("EntidadeNaoEncontrada.Notificacao", servico.Delete(primeira.IdNotificacao, 9).ListaRespostaErro!.Single().Code);

        // Without IdUsuario the insert is refused with exactly one error, targeted at IdUsuario.
        var recusada = servico.Insert(new CreateNotificacaoDto { IdTipoNotificacao = aviso.IdTipoNotificacao, Data = DateTime.Today, Descricao = "Sem usuário", IsVisualizado = false }, 9);
        Assert.Equal(("IdUsuario", "O campo 'Usuário' não pode ser nulo."), (recusada.ListaRespostaErro!.Single().Target, recusada.ListaRespostaErro!.Single().Message));
    }

    [Fact]
    public void TiposDeNotificacao_ListarPorAtivoLer()
    {
        using var banco = new Banco();
        var servico = new NotificacaoTipoServico(banco.Repositorio<NotificacaoTipo>(), banco.Mapper);
        var aviso = new NotificacaoTipo { Descricao = "Aviso", Ativo = true };
        banco.Gravar(aviso, new NotificacaoTipo { Descricao = "Antigo", Ativo = false });

        // Ativo = false returns only the inactive type. Get with no filter still counts both, so
        // there is no implicit active-only filter.
        Assert.Equal("Antigo", Assert.Single(servico.Get(new NotificacaoTipoFiltro { Ativo = false }).ListaOutputDto!).Descricao);
        Assert.Equal(2, servico.Get().TotalLinhas);
        Assert.Equal("Aviso", servico.GetById(aviso.IdTipoNotificacao).Descricao);
    }

    [Fact]
    public void PerfilNotificacoes_InserirListarLerExcluir_RepetidoRecusado()
    {
        using var banco = new Banco();
        var servico = new UsuarioPerfilNotificacaoServico(banco.Repositorio<UsuarioPerfilNotificacao>(), banco.Mapper);
        var gestor = new UsuarioPerfil { Descricao = "Gestor", Ativo = true };
        var aviso = new NotificacaoTipo { Descricao = "Aviso", Ativo = true };
        var alerta = new NotificacaoTipo { Descricao = "Alerta", Ativo = true };
        banco.Gravar(gestor, aviso, alerta);

        // Gestor is linked to two types, and the returned link carries both the profile
        // description and the type description.
        var vinculo = servico.Insert(new CreateUsuarioPerfilNotificacaoDto { IdPerfil = gestor.Idperfil, IdTipoNotificacao = aviso.IdTipoNotificacao }, 1).Value!;
        servico.Insert(new CreateUsuarioPerfilNotificacaoDto { IdPerfil = gestor.Idperfil, IdTipoNotificacao = alerta.IdTipoNotificacao }, 1);
        Assert.Equal(("Gestor", "Aviso"), (vinculo.DescricaoPerfil, vinculo.DescricaoTipoNotificacao));
        Assert.Equal("Alerta", Assert.Single(servico.Get(new UsuarioPerfilNotificacaoFiltro { IdTipoNotificacao = alerta.IdTipoNotificacao }).ListaOutputDto!).DescricaoTipoNotificacao);
        Assert.Equal(gestor.Idperfil, servico.GetById(vinculo.IdPerfilNotificacao).IdPerfil);

        // Repeating the Gestor–Aviso pair fails with code UniqueKey. After the first link is
        // deleted, only the Alerta link remains, which gives one row.
        Assert.Equal("UniqueKey", servico.Insert(new CreateUsuarioPerfilNotificacaoDto { IdPerfil = gestor.Idperfil, IdTipoNotificacao = aviso.IdTipoNotificacao }, 1).ListaRespostaErro!.Single().Code);
        Assert.True(servico.Delete(vinculo.IdPerfilNotificacao, 1).IsSucesso);
        Assert.Equal(1, servico.Get().TotalLinhas);
    }
}
