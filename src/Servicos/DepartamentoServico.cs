/*
 * Serves department reads and writes on top of BaseGeraLogServico. Filter and paging DTOs become a
 * predicate and a PaginacaoFiltro for the repository, and entities are mapped to
 * ReadDepartamentoDto with AutoMapper. Insert and Update call the base generic methods with
 * DepartamentoValidador, then turn the untyped result into a Result<ReadDepartamentoDto>.
 */
using AutoMapper;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Filtros;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using System.Linq.Expressions;
using ValriRex.Foco.Backend.Servicos.Validadores;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
    public class DepartamentoServico : BaseGeraLogServico<Departamento>, IDepartamentoServico
    {
        public DepartamentoServico(IBaseGeraLogRepositorio<Departamento> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
        {
        }

        public RespostaPaginada<ReadDepartamentoDto> Get(DepartamentoFiltro departFiltro = null, PaginacaoFiltroDto paginaFiltroDto = null)
        {
            // A null filter object gives a null predicate, so no condition is applied. Each null
            // property is also skipped: Ativo = true with IdEmp = null keeps active departments of
            // any company, while IdEmp = 3 requires at least one Empresadepartamentos link whose
            // Idemp is 3.
            Expression<Func<Departamento, bool>>? filtro = departFiltro is null ? null : 
                departamento => (departFiltro.Ativo == null || departamento.Ativo == departFiltro.Ativo)
                    && (departFiltro.IdEmp == null || departamento.Empresadepartamentos.Any(empDepart => empDepart.Idemp == departFiltro.IdEmp));

            // criar objeto de paginação
            PaginacaoFiltro? paginacao = paginaFiltroDto == null ? null : new PaginacaoFiltro(paginaFiltroDto.Pagina, paginaFiltroDto.TamanhoPagina);

            // countRegistros is passed by ref so Select can set the count that RespostaPaginada
            // receives as its first argument.
            var countRegistros = 0;
            var departamentos = _baseRepositorio.Select(ref countRegistros, filtro, paginacao: paginacao);

            // Without a paging DTO, page and page size are reported as 0.
            return new RespostaPaginada<ReadDepartamentoDto>(countRegistros, paginaFiltroDto?.Pagina ?? 0, paginaFiltroDto?.TamanhoPagina ?? 0,
                _mapper.Map<List<ReadDepartamentoDto>>(departamentos)
            );
        }

        public ReadDepartamentoDto GetById(int idDepartamento)
        {
            Expression<Func<Departamento, bool>> filter = departamento => departamento.Iddepartamento == idDepartamento;
            // FirstOrDefault yields null when no Iddepartamento matches, and that null is handed
            // to the mapper.
            var departamento = _baseRepositorio.Select(filter).FirstOrDefault();
            return _mapper.Map<ReadDepartamentoDto>(departamento);
        }

        public Result<ReadDepartamentoDto> Insert(CreateDepartamentoDto createDepartamentoDto, int? idUsuario)
        {
            var result = Insert<CreateDepartamentoDto, DepartamentoValidador>(createDepartamentoDto, idUsuario);
            // A null or non-Departamento Value makes the cast null, which sends the call to
            // ResultTipado even when IsSucesso is set.
            var departamento = result.Value as Departamento;
            if (result.IsSucesso && departamento != null)
            {
                // Reloads by the new Iddepartamento, so the response comes from a repository read
                // rather than from the inserted object.
                return Result<ReadDepartamentoDto>.Ok(GetById(departamento.Iddepartamento));
            }

            return Result<ReadDepartamentoDto>.ResultTipado(result!);
        }

        public Result<ReadDepartamentoDto> Update(int idDepartamento, UpdateDepartamentoDto updateDepartamentoDto, int? idUsuario)
        {
            var departamento = _baseRepositorio.SelectById(idDepartamento);
            var result = Update<UpdateDepartamentoDto, DepartamentoValidador>(updateDepartamentoDto, departamento, idDepartamento, idUsuario);
            // The null check stops a missing id from being mapped as a success; the base result is
            // returned typed instead.
            if (result.IsSucesso && departamento != null)
            {
                // Maps the same instance that was passed to the base Update, without a fresh read,
                // unlike Insert.
                return Result<ReadDepartamentoDto>.Ok(_mapper.Map<ReadDepartamentoDto>(departamento));
            }

            return Result<ReadDepartamentoDto>.ResultTipado(result!);
        }
    }
}
