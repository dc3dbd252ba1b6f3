/*
 * Serves permission records with a paged, filtered and ordered listing, a lookup by id, and insert
 * and update that go through the inherited validated Insert and Update helpers using
 * PermissaoValidador. Every read goes through _baseRepositorio with ReadPermissaoDto.GetIncludes
 * and is mapped with _mapper. After a successful write, the saved row is read again through
 * GetById, so the caller receives the same shape as a plain lookup.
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
using System.Linq.Expressions;

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
    public class PermissaoServico : BaseGeraLogServico<Permissao>, IPermissaoServico
    {
        public PermissaoServico(IBaseGeraLogRepositorio<Permissao> baseRepositorio, IMapper mapper)
            : base(baseRepositorio, mapper) { }

        public RespostaPaginada<ReadPermissaoDto> Get(PermissaoFiltro? permissaoFiltro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null, PermissaoOrdenacao? permissaoOrdenacao = null)
        {
            Expression<Func<Permissao, bool>>? where = null;

            // A null filter leaves where null, so no condition is passed. Otherwise each null
            // filter field skips its own criterion. The description matches as a substring after
            // trimming both sides, so " Admin " matches "Administrador". IdPerfil_Existe keeps
            // only permissions linked to that profile, and IdPerfil_NaoExiste keeps only those not
            // linked to it.
            if (permissaoFiltro is not null)
                where = permissao => (permissaoFiltro.IdPermissao == null
                    || permissaoFiltro.IdPermissao == permissao.Idpermissao)
                    && (permissaoFiltro.Descricao == null || permissao.Descricao.Trim().Contains(permissaoFiltro.Descricao.Trim()))
                    && (permissaoFiltro.Ativo == null || permissao.Ativo == permissaoFiltro.Ativo)
                    && (permissaoFiltro.IdPerfil_Existe == null || permissao.Usuarioperfilpermissaos.Count(perfil => perfil.Idperfil == permissaoFiltro.IdPerfil_Existe) > 0)
                    && (permissaoFiltro.IdPerfil_NaoExiste == null || permissao.Usuarioperfilpermissaos.Count(perfil => perfil.Idperfil == permissaoFiltro.IdPerfil_NaoExiste) == 0);

            PaginacaoFiltro? paginacaoFiltro =
                paginacaoFiltroDto is null
                ? null
                : new PaginacaoFiltro(paginacaoFiltroDto.Pagina, paginacaoFiltroDto.TamanhoPagina);

            // With no ordering given, results sort by Nome in descending order, so the
            // null-conditional on the next call never sees null.
            permissaoOrdenacao = permissaoOrdenacao is not null ? permissaoOrdenacao : new PermissaoOrdenacao() { OrdenarPor = CampoOrdenacaoPermissao.Nome, IsDecrescente = true };

            // The repository writes the total into countTotal through ref, and RespostaPaginada
            // reports it beside the page.
            var countTotal = 0;
            var permissaos = _baseRepositorio.Select(ref countTotal, where, permissaoOrdenacao?.GetOrdenacao()
                , ReadPermissaoDto.GetIncludes, paginacaoFiltro);

            // When no paging is requested, page and page size are reported as 0.
            return new RespostaPaginada<ReadPermissaoDto>(countTotal, paginacaoFiltroDto?.Pagina ?? 0
                , paginacaoFiltroDto?.TamanhoPagina ?? 0, _mapper.Map<List<ReadPermissaoDto>>(permissaos));
        }

        public ReadPermissaoDto GetById(int idPermissao)
        {
            Expression<Func<Permissao, bool>>? where = permissao => permissao.Idpermissao == idPermissao;

            Permissao? permissao = _baseRepositorio.SelectFirst(where, ReadPermissaoDto.GetIncludes);

            return _mapper.Map<ReadPermissaoDto>(permissao);
        }

        public Result<ReadPermissaoDto> Insert(CreatePermissaoDto createPermissaoDto, int? idUsuario)
        {
            #region Validacoes
            Result result = Insert<CreatePermissaoDto, PermissaoValidador>(createPermissaoDto, idUsuario);
            #endregion

            #region Cadastro Permissao
            // The base helper carries the written entity in Value, and the cast recovers it.
            Permissao? permissao = (Permissao?)result.Value;
            // On success the row is reloaded by id so the response includes the related data from
            // GetIncludes, not just the inserted fields. Otherwise the untyped result is wrapped
            // with ResultTipado.
            if (result.IsSucesso && permissao is not null)
                return Result<ReadPermissaoDto>.Ok(GetById(permissao.Idpermissao));
            #endregion

            return Result<ReadPermissaoDto>.ResultTipado(result);
        }

        public Result<ReadPermissaoDto> Update(int idPermissao, UpdatePermissaoDto updatePermissaoDto, int? idUsuario)
        {
            #region Busca Permissao
            Expression<Func<Permissao, bool>>? where = permissao => permissao.Idpermissao == idPermissao;
            // The current row is loaded with the same includes and passed, together with
            // idPermissao, to the base Update helper.
            Permissao? permissaoAtual = _baseRepositorio.SelectFirst(where, ReadPermissaoDto.GetIncludes);
            #endregion

            #region Atualizacoes
            Result result = Update<UpdatePermissaoDto, PermissaoValidador>(updatePermissaoDto, permissaoAtual, idPermissao, idUsuario);
            #endregion

            #region Atualiza Permissao
            Permissao? permissao = (Permissao?)result.Value;
            if (result.IsSucesso && permissao is not null)
            {
                ReadPermissaoDto readPermissaoDto = GetById(permissao.Idpermissao);
                return Result<ReadPermissaoDto>.Ok(_mapper.Map<ReadPermissaoDto>(readPermissaoDto));
            }
            #endregion

            return Result<ReadPermissaoDto>.ResultTipado(result);
        }
    }
}
