/*
 * Manages companies: paged and unpaged listing, lookup by id, and validated insert, update and
 * delete through a repository that receives the acting user id. The paged query builds an optional
 * filter expression and orders by Id descending when no ordering is given. It lets the repository
 * report the total count by reference. Insert and Update pass validation and persistence to the
 * base service with EmpresaValidador, then reload the saved company through GetById. Failures are
 * passed on as typed results.
 */
using System.Linq.Expressions;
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

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
    public class EmpresaServico : BaseGeraLogServico<Empresa>, IEmpresaServico
    {
        public EmpresaServico(IBaseGeraLogRepositorio<Empresa> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
        {
        }

        public RespostaPaginada<ReadEmpresaDto> Get(EmpresaFiltro? filtro = null, PaginacaoFiltroDto? paginacaoFiltro = null, EmpresaOrdenacao? ordenacao = null)
        {
            // Each null filter field is skipped. Nome is a substring match after trimming both
            // sides, so a filter of " abc " matches the name "xabcx". Ativo must match exactly
            // when it is given.
            Expression<Func<Empresa, bool>>? filtroExpression = filtro is not null ? (empresa) => (filtro.IdEmp == null || empresa.Idemp == filtro.IdEmp) && (filtro.Nome == null || empresa.Nome.Trim().Contains(filtro.Nome.Trim())) && (filtro.Ativo == null || empresa.Ativo == filtro.Ativo) : null;
            var paginacaoFiltroConvertido = paginacaoFiltro == null ? null : new PaginacaoFiltro(paginacaoFiltro.Pagina, paginacaoFiltro.TamanhoPagina);
            // With no ordering supplied, the newest ids come first.
            EmpresaOrdenacao ordenacaoConvertido = ordenacao ?? new EmpresaOrdenacao { OrdenarPor = CampoOrdenacaoEmpresa.Id, IsDecrescente = true };
            int qtdRegistrosTotal = 0;

            // qtdRegistrosTotal comes back by reference with the count of all matching rows, not
            // just those on the returned page.
            var lista = _baseRepositorio.Select(ref qtdRegistrosTotal, expression: filtroExpression, orderBy: ordenacaoConvertido?.GetOrdenacao(), ReadEmpresaDto.GetIncludes, paginacaoFiltroConvertido);
            // Page and page size echo the request, or 0 when no pagination was sent.
            return new RespostaPaginada<ReadEmpresaDto>(qtdRegistrosTotal, paginacaoFiltroConvertido?.Pagina ?? 0, paginacaoFiltroConvertido?.TamanhoPagina ?? 0, _mapper.Map<List<ReadEmpresaDto>>(lista));
        }

        public IEnumerable<ReadEmpresaDto> Get(bool? ativo = null)
        {
            // A null ativo makes the condition true for every company, so the whole table is
            // returned without paging or includes.
            Expression<Func<Empresa, bool>> filtro = empresa => ativo == null || empresa.Ativo == ativo;

            var lista = _baseRepositorio.Select(filtro);
            return _mapper.Map<List<ReadEmpresaDto>>(lista);
        }

        public ReadEmpresaDto GetById(int idEmp)
        {
            // Unlike the paged listing, this lookup goes by primary key and passes no includes.
            var empresa = _baseRepositorio.SelectById(idEmp);
            return _mapper.Map<ReadEmpresaDto>(empresa);
        }

        public Result<ReadEmpresaDto> Insert(CreateEmpresaDto createEmpresaDto, int? idUsuario)
        {
            var resultInsert = Insert<CreateEmpresaDto, EmpresaValidador>(createEmpresaDto, idUsuario);

            // Value is cast to the entity. The typed read DTO is returned only when the insert
            // succeeded and produced a company.
            var empresa = (Empresa?)resultInsert.Value;
            if (resultInsert.IsSucesso && empresa != null)
            {
                return Result<ReadEmpresaDto>.Ok(GetById(empresa.Idemp));
            }

            return Result<ReadEmpresaDto>.ResultTipado(resultInsert);
        }

        public Result<ReadEmpresaDto> Update(int idEmp, UpdateEmpresaDto updateEmpresaDto, int? idUsuario)
        {
            // The current row is loaded with the read includes and handed to the base Update
            // together with the id. This happens even when nothing is found, leaving that case to
            // the base service.
            var empresaDb = _baseRepositorio.SelectFirst(empresa => empresa.Idemp == idEmp, includes: ReadEmpresaDto.GetIncludes);
            var resultUpdate = Update<UpdateEmpresaDto, EmpresaValidador>(updateEmpresaDto, empresaDb, idEmp, idUsuario);

            var empresa = (Empresa?)resultUpdate.Value;
            if (resultUpdate.IsSucesso && empresa != null)
            {
                // Reloads after saving so the response reflects the stored state rather than the
                // incoming DTO.
                var empresaReadDto = GetById(empresa.Idemp);
                return Result<ReadEmpresaDto>.Ok(_mapper.Map<ReadEmpresaDto>(empresaReadDto));
            }

            return Result<ReadEmpresaDto>.ResultTipado(resultUpdate);
        }

        public Result Delete(int idEmp, int? idUsuario)
        {
            // Deletion needs the entity itself. A missing id returns the
            // EntidadeNaoEncontrada.Empresa failure and the repository is never called.
            var empresa = _baseRepositorio.SelectById(idEmp);
            if (empresa == null)
            {
                return Result.Falha($"EntidadeNaoEncontrada.{nameof(Empresa)}", "A entidade não foi encontrada.");
            }

            _baseRepositorio.Delete(empresa, idUsuario);

            return Result.Ok();
        }
    }
}
