/*
 * Exercises the permission service and the profile-permission service against a fresh Banco in
 * each test. The profile-permission service is built on a profile service and a permission
 * service. The second test shows it refusing unknown profiles, unknown permissions and repeated
 * grants. Grants are also written directly with Gravar, so the permission filters are checked
 * against rows that no service inserted.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.Servicos.Servicos;

namespace ValriRex.Foco.Backend.Testes;

/// <summary>
/// Permissions and the grants of permissions to profiles.
/// </summary>
public class PermissoesTestes
{
    [Fact]
    public void Permissoes_InserirListarPorPerfilLerAlterar()
    {
        using var banco = new Banco();
        var servico = new PermissaoServico(banco.Repositorio<Permissao>(), banco.Mapper);
        var gestor = new UsuarioPerfil { Descricao = "Gestor", Ativo = true };
        banco.Gravar(gestor);

        var cadastrar = servico.Insert(new CreatePermissaoDto { Descricao = "Cadastrar", Ativo = true }, 1).Value!;
        servico.Insert(new CreatePermissaoDto { Descricao = "Aprovar", Ativo = true }, 1);
        servico.Insert(new CreatePermissaoDto { Descricao = "Excluir", Ativo = true }, 1);
        // Only Cadastrar is granted to Gestor, and the grant is written directly rather than
        // through a service.
        banco.Gravar(new UsuarioPerfilPermissao { Idperfil = gestor.Idperfil, Idpermissao = cadastrar.IdPermissao });

        // The permissions were inserted as Cadastrar, Aprovar, Excluir but are listed as Excluir,
        // Cadastrar, Aprovar, which is descending order by description.
        Assert.Equal(new[] { "Excluir", "Cadastrar", "Aprovar" }, servico.Get().ListaOutputDto!.Select(dto => dto.Descricao));
        // IdPerfil_Existe keeps the permissions the profile holds. IdPerfil_NaoExiste keeps the
        // rest, in the same descending order.
        Assert.Equal("Cadastrar", Assert.Single(servico.Get(new PermissaoFiltro { IdPerfil_Existe = gestor.Idperfil }).ListaOutputDto!).Descricao);
        Assert.Equal(new[] { "Excluir", "Aprovar" }, servico.Get(new PermissaoFiltro { IdPerfil_NaoExiste = gestor.Idperfil }).ListaOutputDto!.Select(dto => dto.Descricao));

        Assert.Equal("Incluir", servico.Update(cadastrar.IdPermissao, new UpdatePermissaoDto { Descricao = "Incluir", Ativo = true }, 1).Value!.Descricao);
        Assert.Equal("Incluir", servico.GetById(cadastrar.IdPermissao).Descricao);
        // An empty description is refused.
        Assert.False(servico.Insert(new CreatePermissaoDto { Descricao = "", Ativo = true }, 1).IsSucesso);
    }

    [Fact]
    public void PerfilPermissoes_InserirListarLerAlterarExcluir_RecusasNaOrdem()
    {
        using var banco = new Banco();
        // The grant service is given its own profile and permission services, and the refusals for
        // unknown ids below depend on them.
        var servico = new UsuarioPerfilPermissaoServico(banco.Repositorio<UsuarioPerfilPermissao>(),
            new UsuarioPerfilServico(banco.Repositorio<UsuarioPerfil>(), banco.Mapper),
            new PermissaoServico(banco.Repositorio<Permissao>(), banco.Mapper), banco.Mapper);
        var gestor = new UsuarioPerfil { Descricao = "Gestor", Ativo = true };
        var operador = new UsuarioPerfil { Descricao = "Operador", Ativo = true };
        var aprovar = new Permissao { Descricao = "Aprovar", Ativo = true };
        var excluir = new Permissao { Descricao = "Excluir", Ativo = true };
        banco.Gravar(gestor, operador, aprovar, excluir);
        // User 42 belongs to Operador, so filtering grants by IdUsuario 42 must return only
        // Operador's grant.
        banco.Gravar(new Aspnetuser { Id = 42, NormalizedUserName = "ANA", Idperfil = operador.Idperfil });

        var concessao = servico.Insert(new CreateUsuarioPerfilPermissaoDto { IdPerfil = gestor.Idperfil, IdPermissao = aprovar.Idpermissao }, 1).Value!;
        var doOperador = servico.Insert(new CreateUsuarioPerfilPermissaoDto { IdPerfil = operador.Idperfil, IdPermissao = aprovar.Idpermissao }, 1).Value!;
        Assert.Equal(("Gestor", "Aprovar"), (concessao.DescricaoPerfil, concessao.DescricaoPermissao));
        // With no filter, the Operador grant is listed ahead of the Gestor grant.
        Assert.Equal(new[] { doOperador.IdUsuarioPerfilPermissao, concessao.IdUsuarioPerfilPermissao }, servico.Get().ListaOutputDto!.Select(dto => dto.IdUsuarioPerfilPermissao));
        Assert.Equal("Operador", Assert.Single(servico.Get(new UsuarioPerfilPermissaoFiltro { IdUsuario = 42 }).ListaOutputDto!).DescricaoPerfil);

        // Recusa inserts when id is null and updates otherwise. It returns the Target of the
        // single error, or null when ListaRespostaErro is null. A result with more than one error
        // would make Single throw.
        string? Recusa(int idPerfil, int idPermissao, int? id = null)
        {
            var resultado = id is null
                ? servico.Insert(new CreateUsuarioPerfilPermissaoDto { IdPerfil = idPerfil, IdPermissao = idPermissao }, 1)
                : servico.Update(id.Value, new UpdateUsuarioPerfilPermissaoDto { IdPerfil = idPerfil, IdPermissao = idPermissao }, 1);
            return resultado.ListaRespostaErro?.Single().Target;
        }
        // With both ids unknown, only IdPerfil is reported, so the profile is checked first and
        // checking stops at the first refusal.
        Assert.Equal("IdPerfil", Recusa(99, 99));
        Assert.Equal("IdPermissao", Recusa(gestor.Idperfil, 99));
        // A repeated profile-permission pair is refused on insert with this message.
        Assert.Equal("O perfil já tem a permissão selecionada", servico.Insert(new CreateUsuarioPerfilPermissaoDto { IdPerfil = gestor.Idperfil, IdPermissao = aprovar.Idpermissao }, 1).ListaRespostaErro!.Single().Message);
        // Updating a grant to the pair it already holds is accepted, so the duplicate check
        // ignores the record being updated.
        Assert.Null(Recusa(gestor.Idperfil, aprovar.Idpermissao, concessao.IdUsuarioPerfilPermissao));
        // Switching the grant to Excluir succeeds, and GetById then reports the new permission's
        // description.
        Assert.Null(Recusa(gestor.Idperfil, excluir.Idpermissao, concessao.IdUsuarioPerfilPermissao));
        Assert.Equal("Excluir", servico.GetById(concessao.IdUsuarioPerfilPermissao)!.DescricaoPermissao);

        Assert.True(servico.Delete(concessao.IdUsuarioPerfilPermissao, 1).IsSucesso);
        // After the delete, GetById returns null rather than an error result.
        Assert.Null(servico.GetById(concessao.IdUsuarioPerfilPermissao));
    }
}
