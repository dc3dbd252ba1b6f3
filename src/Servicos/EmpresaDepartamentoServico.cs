/*
 * Serves the records that link a company to a department: paged listing filtered by either id,
 * lookup by key, insertion guarded by a company-and-department uniqueness check, and deletion.
 * Reads go through the repository with the read DTO's includes, and AutoMapper turns the entities
 * into DTOs. After a successful insert, the new row is reloaded through GetById so the returned
 * DTO carries those includes.
 */
using System.Linq.Expressions;
using AutoMapper;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Filtros;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using ValriRex.Foco.Backend.Servicos.Validadores;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
    public class EmpresaDepartamentoServico : BaseGeraLogServico<EmpresaDepartamento>, IEmpresaDepartamentoServico
    {
        public EmpresaDepartamentoServico(IBaseGeraLogRepositorio<EmpresaDepartamento> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
        {
        }

        /// <summary>
        /// Finds an existing link for the pair (company, department). Insert uses it to reject
        /// duplicates, so a non-null result means the pair is already taken.
        /// </summary>
        private EmpresaDepartamento? GetByEmpresaDepartamento(int idEmp, int idDepartamento)
        {
            return _baseRepositorio.SelectFirst(empDepart => empDepart.Idemp == idEmp && empDepart.Iddepartamento == idDepartamento);
        }

        public RespostaPaginada<ReadEmpresaDepartamentoDto> Get(EmpresaDepartamentoFiltro? empresaDepartamentoFiltro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null)
        {
            // A filter field left null drops its condition, so IdEmp 3 with IdDepartamento null
            // matches every department of company 3. A null filter object produces no expression
            // at all.
            Expression<Func<EmpresaDepartamento, bool>>? filtro = empresaDepartamentoFiltro is not null ? (empDepart) => (empresaDepartamentoFiltro.IdEmp == null || empDepart.Idemp == empresaDepartamentoFiltro.IdEmp) && (empresaDepartamentoFiltro.IdDepartamento == null || empDepart.Iddepartamento == empresaDepartamentoFiltro.IdDepartamento) : null;
            var paginacaoFiltro = paginacaoFiltroDto == null ? null : new PaginacaoFiltro(paginacaoFiltroDto.Pagina, paginacaoFiltroDto.TamanhoPagina);
            int qtdRegistrosTotal = 0;

            // The repository fills qtdRegistrosTotal by reference with the total match count,
            // which the paged response reports next to the current page. No ordering is passed.
            var lista = _baseRepositorio.Select(ref qtdRegistrosTotal, expression: filtro, orderBy: null, ReadEmpresaDepartamentoDto.GetIncludes, paginacaoFiltro);
            // Without pagination, the page number and page size are both reported as 0.
            return new RespostaPaginada<ReadEmpresaDepartamentoDto>(qtdRegistrosTotal, paginacaoFiltroDto?.Pagina ?? 0, paginacaoFiltroDto?.TamanhoPagina ?? 0, _mapper.Map<List<ReadEmpresaDepartamentoDto>>(lista));
        }

        public ReadEmpresaDepartamentoDto GetById(int id)
        {
            var empresaDepartamento = _baseRepositorio.SelectFirst(empDepart => empDepart.Idempdepartamento == id, includes: ReadEmpresaDepartamentoDto.GetIncludes);
            return _mapper.Map<ReadEmpresaDepartamentoDto>(empresaDepartamento);
        }

        public Result<ReadEmpresaDepartamentoDto> Insert(CreateEmpresaDepartamentoDto createEmpresaDepartamentoDto, int? idUsuario)
        {
            var empresaDepartamentoBanco = GetByEmpresaDepartamento(createEmpresaDepartamentoDto.IdEmp, createEmpresaDepartamentoDto.IdDepartamento);

            // The duplicate check runs before validation. A repeated pair therefore fails with the
            // ChaveUnica code even when the DTO would also fail validation.
            if (empresaDepartamentoBanco != null)
            {
                return Result<ReadEmpresaDepartamentoDto>.Falha("ChaveUnica", "O resgistro não foi inserido, pois viola a chave unica.");
            }

            var resultInsert = Insert<CreateEmpresaDepartamentoDto, EmpresaDepartamentoValidador>(createEmpresaDepartamentoDto, idUsuario);

            // Value is cast to the entity. A success that carries no entity falls through to the
            // untyped result below.
            var empresaDepartamento = (EmpresaDepartamento?)resultInsert.Value;
            if (resultInsert.IsSucesso && empresaDepartamento != null)
            {
                // Reloads by the generated key so the response includes the related data declared
                // by ReadEmpresaDepartamentoDto.GetIncludes.
                return Result<ReadEmpresaDepartamentoDto>.Ok(GetById(empresaDepartamento.Idempdepartamento));
            }

            return Result<ReadEmpresaDepartamentoDto>.ResultTipado(resultInsert);
        }

        public Result Delete(int id, int? idUsuario)
        {
            // Only an existing row is handed to the repository for deletion together with the
            // acting user id. A missing id returns the EntidadeNaoEncontrada.EmpresaDepartamento
            // failure.
            var empresaDepartamento = _baseRepositorio.SelectById(id);
            if (empresaDepartamento == null)
            {
                return Result.Falha($"EntidadeNaoEncontrada.{nameof(EmpresaDepartamento)}", "A entidade não foi encontrada.");
            }

            _baseRepositorio.Delete(empresaDepartamento, idUsuario);

            return Result.Ok();
        }
    }
}
