/*
 * Manages the links between a profile and a notification type: a filtered, paged query, a lookup
 * by id, insert and delete. Each read goes through the inherited repository with
 * ReadUsuarioPerfilNotificacaoDto.GetIncludes and is mapped to that DTO by AutoMapper. Insert
 * first rejects a duplicate pair of profile and notification type. It then delegates validation
 * and storage to the base class, and reloads the new row through GetById so the caller gets the
 * same shape as a normal read. Delete looks the row up first and reports a missing id as a failure
 * instead of calling the repository.
 */
using AutoMapper;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Filtros;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Foco.Backend.Servicos.Validadores;
using ValriRex.Utilitarios.Backend.Funcoes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
    public class UsuarioPerfilNotificacaoServico : BaseGeraLogServico<UsuarioPerfilNotificacao>, IUsuarioPerfilNotificacaoServico
    {
        public UsuarioPerfilNotificacaoServico(IBaseGeraLogRepositorio<UsuarioPerfilNotificacao> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
        {
        }

        public RespostaPaginada<ReadUsuarioPerfilNotificacaoDto> Get(UsuarioPerfilNotificacaoFiltro perfilNotificacaoFiltro = null, PaginacaoFiltroDto paginacaoFiltroDto = null, UsuarioPerfilNotificacaoOrdenacao perfilNotificacaoOrdenacao = null)
        {
            Expression<Func<UsuarioPerfilNotificacao, bool>> where = null;

            // A null field in the filter matches any value. For example, IdPerfil = 3 with
            // IdTipoNotificacao null returns every link of profile 3. With no filter object at
            // all, where stays null.
            if (perfilNotificacaoFiltro != null)
            {
                where = usuarioPerfilNotificacao =>
                    (perfilNotificacaoFiltro.IdPerfil == null || usuarioPerfilNotificacao.IdPerfil == perfilNotificacaoFiltro.IdPerfil) &&
                    (perfilNotificacaoFiltro.IdTipoNotificacao == null || usuarioPerfilNotificacao.IdTipoNotificacao == perfilNotificacaoFiltro.IdTipoNotificacao);
            }

            // The paging DTO is copied into the domain PaginacaoFiltro. Without one, null is
            // passed and no paging object reaches the repository.
            PaginacaoFiltro paginacaoFiltro = paginacaoFiltroDto == null ? null : new PaginacaoFiltro
            (
                pagina: paginacaoFiltroDto.Pagina,
                tamanhoPagina: paginacaoFiltroDto.TamanhoPagina
            );

            int totalRegistros = 0;

            // The total comes back through the ref argument.
            IList<UsuarioPerfilNotificacao> perfilNotificacoes = _baseRepositorio.Select(
                total: ref totalRegistros,
                expression: where,
                orderBy: perfilNotificacaoOrdenacao?.GetOrdenacao(),
                includes: ReadUsuarioPerfilNotificacaoDto.GetIncludes,
                paginacao: paginacaoFiltro
            );

            // Page and page size echo the request and fall back to 0 when no paging DTO was given.
            // The total is the count reported by the repository, not the size of this page.
            return new RespostaPaginada<ReadUsuarioPerfilNotificacaoDto>
            (
                total: totalRegistros,
                pagina: paginacaoFiltroDto?.Pagina ?? 0,
                tamanhoPagina: paginacaoFiltroDto?.TamanhoPagina ?? 0,
                dados: _mapper.Map<List<ReadUsuarioPerfilNotificacaoDto>>(perfilNotificacoes)
            );
        }

        public ReadUsuarioPerfilNotificacaoDto GetById(int idPerfilNotificacao)
        {
            Expression<Func<UsuarioPerfilNotificacao, bool>> where = usuarioPerfilNotificacao => usuarioPerfilNotificacao.IdPerfilNotificacao == idPerfilNotificacao;

            UsuarioPerfilNotificacao perfilNotificacao = _baseRepositorio.SelectFirst(where: where, includes: ReadUsuarioPerfilNotificacaoDto.GetIncludes);

            return _mapper.Map<ReadUsuarioPerfilNotificacaoDto>(perfilNotificacao);
        }

        public Result<ReadUsuarioPerfilNotificacaoDto> Insert(CreateUsuarioPerfilNotificacaoDto createPerfilNotificacaoDto, int? idUsuario)
        {
            // A profile may hold each notification type only once. Any existing row with the same
            // IdPerfil and IdTipoNotificacao turns the request into a "UniqueKey" failure.
            Expression<Func<UsuarioPerfilNotificacao, bool>> where = perfilNotificacao => perfilNotificacao.IdPerfil == createPerfilNotificacaoDto.IdPerfil && perfilNotificacao.IdTipoNotificacao == createPerfilNotificacaoDto.IdTipoNotificacao;

            if (_baseRepositorio.SelectCount(where: where) > 0)
            {
                return Result<ReadUsuarioPerfilNotificacaoDto>.Falha("UniqueKey", "Esse tipo de notificação já está vinculada a este perfil. Verifique o cadastro.");
            }

            // The base Insert runs UsuarioPerfilNotificacaoValidador on the DTO and stores the
            // entity. Its untyped Value is cast back to the entity below.
            Result resultadoInsert = Insert<CreateUsuarioPerfilNotificacaoDto, UsuarioPerfilNotificacaoValidador>(createPerfilNotificacaoDto, idUsuario);

            UsuarioPerfilNotificacao? perfilNotificacao = (UsuarioPerfilNotificacao?)resultadoInsert.Value;

            if (resultadoInsert.IsSucesso && perfilNotificacao != null)
            {
                // Reloads by the new id so the returned DTO carries the related data from
                // GetIncludes.
                return Result<ReadUsuarioPerfilNotificacaoDto>.Ok(GetById(perfilNotificacao.IdPerfilNotificacao));
            }

            // Any failure, or a success with no entity, is converted into the typed result.
            return Result<ReadUsuarioPerfilNotificacaoDto>.ResultTipado(resultadoInsert);
        }

        public Result Delete(int idPerfilNotificacao, int? idUsuario)
        {
            UsuarioPerfilNotificacao? perfilNotificacao = _baseRepositorio.SelectById(idPerfilNotificacao);

            if (perfilNotificacao == null)
            {
                // The error code includes the type name, giving
                // "EntidadeNaoEncontrada.UsuarioPerfilNotificacao".
                return Result.Falha("EntidadeNaoEncontrada." + typeof(UsuarioPerfilNotificacao).Name, "A entidade não foi encontrada.");
            }

            // The caller's id is passed along with the delete, just as it is with the insert.
            _baseRepositorio.Delete(perfilNotificacao, idUsuario);

            return Result.Ok();
        }
    }
}
