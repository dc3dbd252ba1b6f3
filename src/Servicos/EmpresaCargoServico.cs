/*
 * Handles EmpresaCargo records on top of BaseGeraLogServico. Filter and paging DTOs become a
 * predicate and a PaginacaoFiltro for the repository. Reads request the related data named by
 * ReadEmpresaCargoDto.GetIncludes. Insert first rejects an existing Idemp/Idcargo pair through
 * GetByEmpresaCargo. Insert and Update both reload the saved record through GetById, so the
 * returned DTO is built the same way as a normal read. Delete looks the record up by id and fails
 * if it is absent.
 */
using AutoMapper;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Filtros;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using ValriRex.Foco.Backend.Servicos.Validadores;
using ValriRex.Utilitarios.Backend.Funcoes;
using System.Linq.Expressions;

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
    public class EmpresaCargoServico : BaseGeraLogServico<EmpresaCargo>, IEmpresaCargoServico
    {
        public EmpresaCargoServico(IBaseGeraLogRepositorio<EmpresaCargo> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
        {
        }

        /// <summary>
        /// Looks up the first record that has both the given Idemp and Idcargo. Insert treats any
        /// non-null result as a duplicate.
        /// </summary>
        private EmpresaCargo? GetByEmpresaCargo(int idEmp, int idCargo)
        {
            Expression<Func<EmpresaCargo, bool>> filtro = empCargo => empCargo.Idemp == idEmp && empCargo.Idcargo == idCargo;
            return _baseRepositorio.SelectFirst(filtro);
        }

        public RespostaPaginada<ReadEmpresaCargoDto> Get(EmpresaCargoFiltro? empresaCargoFiltro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null)
        {
            // Each null filter property drops its condition. IdEmp = 2 with IdCargo = null returns
            // every record for Idemp 2, and a null filter object gives no predicate at all.
            Expression<Func<EmpresaCargo, bool>>? filtro = empresaCargoFiltro == null ? null :
                empCargo => (empresaCargoFiltro.IdEmp == null || empCargo.Idemp == empresaCargoFiltro.IdEmp)
                && (empresaCargoFiltro.IdCargo == null || empCargo.Idcargo == empresaCargoFiltro.IdCargo);

            // criar objeto de paginação
            PaginacaoFiltro? paginacao = paginacaoFiltroDto == null ? null : new PaginacaoFiltro(paginacaoFiltroDto.Pagina, paginacaoFiltroDto.TamanhoPagina);

            var countRegistros = 0;
            // The page is loaded with the DTO's include list, and countRegistros is set by ref for
            // the response. Without a paging DTO, the response reports page 0 and size 0.
            var empresaCargos = _baseRepositorio.Select(ref countRegistros, filtro, includes: ReadEmpresaCargoDto.GetIncludes, paginacao: paginacao);

            return new RespostaPaginada<ReadEmpresaCargoDto>(countRegistros, paginacaoFiltroDto?.Pagina ?? 0, paginacaoFiltroDto?.TamanhoPagina ?? 0,
                _mapper.Map<List<ReadEmpresaCargoDto>>(empresaCargos)
            );
        }

        public ReadEmpresaCargoDto GetById(int id)
        {
            Expression<Func<EmpresaCargo, bool>> filter = empCargo => empCargo.Idempcargo == id;
            // Uses the same include list as Get, so a single record is loaded and mapped like a
            // list item.
            var empCargo = _baseRepositorio.SelectFirst(filter, ReadEmpresaCargoDto.GetIncludes);
            return _mapper.Map<ReadEmpresaCargoDto>(empCargo);
        }

        public Result<ReadEmpresaCargoDto> Insert(CreateEmpresaCargoDto createEmpresaCargoDto, int? idUsuario)
        {
            // The pair check runs before validation, so a duplicate returns the ChaveUnica failure
            // without calling the validator or the repository insert.
            var empCargo = GetByEmpresaCargo(createEmpresaCargoDto.IdEmp, createEmpresaCargoDto.IdCargo);
            if (empCargo != null)
            { 
                return Result<ReadEmpresaCargoDto>.Falha("ChaveUnica", "O resgistro não foi inserido, pois viola a chave unica.");
            }

            var result = Insert<CreateEmpresaCargoDto, EmpresaCargoValidador>(createEmpresaCargoDto, idUsuario);
            // If Value is not an EmpresaCargo, the cast gives null and the call falls through to
            // ResultTipado.
            var empresaCargo = result.Value as EmpresaCargo;
            if (result.IsSucesso && empresaCargo != null)
            {
                return Result<ReadEmpresaCargoDto>.Ok(GetById(empresaCargo.Idempcargo));
            }

            return Result<ReadEmpresaCargoDto>.ResultTipado(result!);
        }

        public Result<ReadEmpresaCargoDto> Update(int idEmpresaCargo, UpdateEmpresaCargoDto updateEmpresaCargoDto, int? idUsuario)
        {
            var empresaCargo = _baseRepositorio.SelectById(idEmpresaCargo);
            var result = Update<UpdateEmpresaCargoDto, EmpresaCargoValidador>(updateEmpresaCargoDto, empresaCargo, idEmpresaCargo, idUsuario);
            // Success is judged from the returned Value rather than from the entity fetched above,
            // and the response is a fresh read by its Idempcargo.
            var empresaCargoVal = result.Value as EmpresaCargo;
            if (result.IsSucesso && empresaCargoVal != null)
            {
                return Result<ReadEmpresaCargoDto>.Ok(GetById(empresaCargoVal.Idempcargo));
            }

            return Result<ReadEmpresaCargoDto>.ResultTipado(result!);
        }

        public Result Delete(int id, int? idUsuario)
        {
            var empCargo = _baseRepositorio.SelectById(id);

            if (empCargo == null)
            {
                // The failure code has the type name appended, giving
                // EntidadeNaoEncontrada.EmpresaCargo, and the repository delete is never called.
                return Result.Falha($"EntidadeNaoEncontrada.{typeof(EmpresaCargo).Name}", "A entidade não foi encontrada.", null);
            }

            // The entity and idUsuario go to the repository delete, after which Ok is returned
            // with a null value.
            _baseRepositorio.Delete(empCargo, idUsuario);
            return Result.Ok(null);
        }
    }
}
