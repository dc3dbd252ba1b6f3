/*
 * Manages the links between a profile and a permission: filtered paged queries, lookup by key,
 * insert, update and delete, with writes going through the generic base log service. Insert and
 * Update first run ValidarAlteracoes, which checks through the injected profile and permission
 * services that both referenced records exist and that the pair is not already linked, and returns
 * the first failure found. After a successful write, the record is read again through GetById so
 * the returned DTO carries the navigation data named by ReadUsuarioPerfilPermissaoDto.GetIncludes.
 * Delete looks the record up by key and returns a not-found failure when it is absent.
 */
using AutoMapper;
using FluentValidation;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Filtros;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.Servicos.Validadores;
using ValriRex.Utilitarios.Backend.Funcoes;
using System.Linq.Expressions;

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
    public class UsuarioPerfilPermissaoServico : BaseGeraLogServico<UsuarioPerfilPermissao>, IUsuarioPerfilPermissaoServico
    {
        /// <summary>
        /// Used only by VerificarPermissaoExiste to confirm that the referenced permission exists.
        /// </summary>
        private IPermissaoServico _permissaoServico;

        /// <summary>
        /// Used only by VerificarUsuarioPerfilExiste to confirm that the referenced profile exists.
        /// </summary>
        private IUsuarioPerfilServico _usuarioPerfilServico;

        public UsuarioPerfilPermissaoServico(IBaseGeraLogRepositorio<UsuarioPerfilPermissao> baseRepositorio, IUsuarioPerfilServico usuarioPerfilServico, IPermissaoServico permissaoServico, IMapper mapper) : base(baseRepositorio, mapper)
        {
            _permissaoServico = permissaoServico;
            _usuarioPerfilServico = usuarioPerfilServico;
        }

        public RespostaPaginada<ReadUsuarioPerfilPermissaoDto> Get(UsuarioPerfilPermissaoFiltro? filtro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null, UsuarioPerfilPermissaoOrdenacao? ordenacao = null)
        {
            // Stays null when no filter is given, and is then passed to the repository as null.
            Expression<Func<UsuarioPerfilPermissao, bool>>? predicado = null;

            if (filtro is not null)
            {
                // Each clause reads "filter field is null or matches", so unset fields add no
                // constraint; a filter with only IdPerfil = 3 returns every permission of profile
                // 3. IdUsuario matches when any user of the linked profile has that Id, and
                // DescricaoPermissao is a substring match on the permission description.
                predicado = usuarioPerfilPermissao =>
                    (filtro.IdUsuarioPerfilPermissao == null || filtro.IdUsuarioPerfilPermissao == usuarioPerfilPermissao.Idusuarioperfilpermissao) &&
                    (filtro.IdPerfil == null || filtro.IdPerfil == usuarioPerfilPermissao.Idperfil) &&
                    (filtro.IdPermissao == null || filtro.IdPermissao == usuarioPerfilPermissao.Idpermissao) &&
                    (filtro.IdUsuario == null || (usuarioPerfilPermissao.IdperfilNavigation.Usuarios != null && usuarioPerfilPermissao.IdperfilNavigation.Usuarios.Count(usuario => usuario.Id == filtro.IdUsuario) > 0)) &&
                    (filtro.AtivoPermissao == null ||
                        (usuarioPerfilPermissao.IdpermissaoNavigation != null && usuarioPerfilPermissao.IdpermissaoNavigation.Ativo == filtro.AtivoPermissao)) &&
                    (filtro.DescricaoPermissao == null ||
                        (usuarioPerfilPermissao.IdpermissaoNavigation != null && usuarioPerfilPermissao.IdpermissaoNavigation.Descricao != null
                        && usuarioPerfilPermissao.IdpermissaoNavigation.Descricao.Contains(filtro.DescricaoPermissao)));
            }

            PaginacaoFiltro? paginacao = paginacaoFiltroDto is null ? null : new(paginacaoFiltroDto.Pagina, paginacaoFiltroDto.TamanhoPagina);
            // With no ordering given, results are sorted by the link id in descending order.
            ordenacao ??= new UsuarioPerfilPermissaoOrdenacao { OrdenarPor = CampoOrdenacaoUsuarioPerfilPermissao.IdUsuarioPerfilPermissao, IsDecrescente = true };

            int totalDados = 0;

            // totalDados is passed by ref so the repository can report the total count alongside
            // the selected rows.
            var perfisPermissoes = _baseRepositorio.Select(ref totalDados, predicado, ordenacao?.GetOrdenacao(), ReadUsuarioPerfilPermissaoDto.GetIncludes, paginacao);

            // Page and page size are reported as 0 when no pagination was requested.
            return new(totalDados, paginacaoFiltroDto?.Pagina ?? 0, paginacaoFiltroDto?.TamanhoPagina ?? 0, _mapper.Map<List<ReadUsuarioPerfilPermissaoDto>>(perfisPermissoes));
        }

        public ReadUsuarioPerfilPermissaoDto? GetById(int idUsuarioPerfilPermissao)
        {
            Expression<Func<UsuarioPerfilPermissao, bool>> predicado = usuarioPerfilPermissao => usuarioPerfilPermissao.Idusuarioperfilpermissao == idUsuarioPerfilPermissao;

            // Uses the same includes as Get, so the mapped DTO has the same navigation data as a
            // list item.
            var usuarioPerfilPermissao = _baseRepositorio.SelectFirst(predicado, ReadUsuarioPerfilPermissaoDto.GetIncludes);

            return _mapper.Map<ReadUsuarioPerfilPermissaoDto>(usuarioPerfilPermissao);
        }

        public Result<ReadUsuarioPerfilPermissaoDto?> Insert(CreateUsuarioPerfilPermissaoDto createUsuarioPerfilPermissaoDto, int? idUsuario)
        {
            // The null-conditional access turns a null DTO into null ids, which the existence and
            // duplicate checks skip without failing.
            var resultValidacao = ValidarAlteracoes(createUsuarioPerfilPermissaoDto?.IdPermissao, createUsuarioPerfilPermissaoDto?.IdPerfil);
            // Returns early only on a failure that carries an error list; otherwise it goes on to
            // the base insert and its validator.
            if (resultValidacao?.IsSucesso == false && resultValidacao.ListaRespostaErro != null)
            {
                return Result<ReadUsuarioPerfilPermissaoDto?>.Falha(resultValidacao.ListaRespostaErro);
            }

            var resultado = Insert<CreateUsuarioPerfilPermissaoDto, UsuarioPerfilPermissaoValidador>(createUsuarioPerfilPermissaoDto, idUsuario);

            // Value from the base operation is cast back to the entity to read the generated key.
            UsuarioPerfilPermissao? perfilPermissao = (UsuarioPerfilPermissao?)resultado.Value;

            if (resultado.IsSucesso && perfilPermissao != null)
            {
                // Reads the record again so the response includes the profile and permission
                // navigation data instead of the bare inserted entity.
                return Result<ReadUsuarioPerfilPermissaoDto?>.Ok(GetById(perfilPermissao.Idusuarioperfilpermissao));
            }

            // Converts a failed or empty base result into the typed result, keeping its outcome.
            return Result<ReadUsuarioPerfilPermissaoDto?>.ResultTipado(resultado);
        }

        public Result<ReadUsuarioPerfilPermissaoDto?> Update(int idUsuarioPerfilPermissao, UpdateUsuarioPerfilPermissaoDto updateUsuarioPerfilPermissaoDto, int? idUsuario)
        {
            // The id of the record being updated is passed on so the duplicate check does not
            // count the record itself.
            var resultValidacao = ValidarAlteracoes(updateUsuarioPerfilPermissaoDto?.IdPermissao, updateUsuarioPerfilPermissaoDto?.IdPerfil, idUsuarioPerfilPermissao);
            if (resultValidacao?.IsSucesso == false && resultValidacao.ListaRespostaErro != null)
            {
                return Result<ReadUsuarioPerfilPermissaoDto?>.Falha(resultValidacao.ListaRespostaErro);
            }

            Expression<Func<UsuarioPerfilPermissao, bool>> predicado = usuarioPerfilPermissao => usuarioPerfilPermissao.Idusuarioperfilpermissao == idUsuarioPerfilPermissao;

            // The current record is loaded with its includes and handed to the base Update as the
            // state being changed.
            var perfilPermissaoAtual = _baseRepositorio.SelectFirst(predicado, ReadUsuarioPerfilPermissaoDto.GetIncludes);

            var resultado = Update<UpdateUsuarioPerfilPermissaoDto, UsuarioPerfilPermissaoValidador>(updateUsuarioPerfilPermissaoDto, perfilPermissaoAtual, idUsuarioPerfilPermissao, idUsuario);

            UsuarioPerfilPermissao? perfilPermissao = (UsuarioPerfilPermissao?)resultado.Value;

            if (resultado.IsSucesso && perfilPermissao != null)
            {
                var perfilPermissaoResult = GetById(perfilPermissao.Idusuarioperfilpermissao);

                return Result<ReadUsuarioPerfilPermissaoDto?>.Ok(_mapper.Map<ReadUsuarioPerfilPermissaoDto>(perfilPermissaoResult));
            }

            return Result<ReadUsuarioPerfilPermissaoDto?>.ResultTipado(resultado);
        }

        public Result Delete(int idUsuarioPerfilPermissao, int? idUsuario)
        {
            var entity = _baseRepositorio.SelectById(idUsuarioPerfilPermissao);

            if (entity == null)
            {
                // The error code is built from the entity type name, giving
                // "EntidadeNaoEncontrada.UsuarioPerfilPermissao".
                return Result.Falha($"EntidadeNaoEncontrada.{typeof(UsuarioPerfilPermissao).Name}", "A entidade não foi encontrada.");
            }

            // idUsuario is passed on to the repository delete together with the entity.
            _baseRepositorio.Delete(entity, idUsuario);

            return Result.Ok();
        }

        /// <summary>
        /// Runs its checks in a fixed order: profile exists, then permission exists, then the pair
        /// is not duplicated. It returns the first failure found, so a missing profile hides any
        /// permission or duplicate error.
        /// </summary>
        private Result ValidarAlteracoes(int? idPermissao, int? idPerfil, int? idUsuarioPerfilPermissao = null)
        {
            var respostaVerificaExistePerfil = VerificarUsuarioPerfilExiste(idPerfil);
            if (respostaVerificaExistePerfil?.IsSucesso == false && respostaVerificaExistePerfil.ListaRespostaErro != null)
            {
                return Result.Falha(respostaVerificaExistePerfil.ListaRespostaErro);
            }

            var respostaVerificaPermissaoExiste = VerificarPermissaoExiste(idPermissao);
            if (respostaVerificaPermissaoExiste?.IsSucesso == false && respostaVerificaPermissaoExiste.ListaRespostaErro != null)
            {
                return Result.Falha(respostaVerificaPermissaoExiste.ListaRespostaErro);
            }

            var respostaVerificaDuplicidade = VerificarDuplicidade(idPermissao, idPerfil, idUsuarioPerfilPermissao);
            if (respostaVerificaDuplicidade?.IsSucesso == false && respostaVerificaDuplicidade.ListaRespostaErro != null)
            {
                return Result.Falha(respostaVerificaDuplicidade.ListaRespostaErro);
            }
            return Result.Ok();
        }

        public Result VerificarUsuarioPerfilExiste(int? idPerfil)
        {
            // A null id is not reported as an error here and returns Ok.
            if (idPerfil != null)
            {
                // A lookup that returns null is read as "profile not found"; the failure names
                // IdPerfil as the field.
                var idPerfilNaoEncontrado = _usuarioPerfilServico.GetById((int)idPerfil) == null;
                if (idPerfilNaoEncontrado)
                {
                    return Result.Falha("Erro", $"Não foi possível encontrar o perfil com id: '{idPerfil}'", "IdPerfil");
                }
            }

            return Result.Ok();
        }

        public Result VerificarPermissaoExiste(int? idPermissao)
        {
            if (idPermissao != null)
            {
                // Same pattern as the profile check, with the failure tied to the IdPermissao
                // field.
                var idPermissaoNaoEncontrado = _permissaoServico.GetById((int)idPermissao) == null;
                if (idPermissaoNaoEncontrado)
                {
                    return Result.Falha("Erro", $"Não foi possível encontrar a permissão com id: '{idPermissao}'", "IdPermissao");
                }
            }

            return Result.Ok();
        }

        public Result VerificarDuplicidade(int? idPermissao, int? idPerfil, int? idUsuarioPerfilPermissao)
        {
            // The check runs only when both ids are present, because it searches by the exact
            // pair.
            if (idPermissao != null && idPerfil != null)
            {
                // Calls Get with no pagination and the default ordering, so every existing link
                // for the pair is returned.
                var respostaConsulta = Get(
                    new UsuarioPerfilPermissaoFiltro { IdPerfil = idPerfil, IdPermissao = idPermissao },
                    null,
                    null);

                // Example: link 7 joins profile 2 and permission 5. Updating link 7 to the same
                // pair excludes id 7, leaves a count of 0 and returns Ok. Inserting that pair
                // passes a null id, so link 7 still counts as 1 and the check fails.
                if (respostaConsulta?.ListaOutputDto?.Where(perfilPermissao => perfilPermissao.IdUsuarioPerfilPermissao != idUsuarioPerfilPermissao)?.Count() > 0)
                {
                    return Result.Falha("Alerta", "O perfil já tem a permissão selecionada", "IdPermissao");
                }
            }

            return Result.Ok();
        }
    }
}
