/*
 * Lists employee vacations one page at a time. The optional filter becomes a predicate and the
 * optional paging DTO becomes the repository's paging filter. The repository call fills in the
 * count of matched rows by reference, and the rows are then mapped to read DTOs. The repository
 * and the mapper reach the service through the constructor and are held by the base class.
 */
using AutoMapper;
using System.Linq.Expressions;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Filtros;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.Servicos.Servicos;

public class FuncionarioFeriasServico : BaseGeraLogServico<FuncionarioFerias>, IFuncionarioFeriasServico
{
	/// <summary>
	/// Passes the repository and the mapper to the base class, which exposes them here as
	/// _baseRepositorio and _mapper.
	/// </summary>
	public FuncionarioFeriasServico(IBaseGeraLogRepositorio<FuncionarioFerias> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
	{
	}

	/// <summary>
	/// Every argument may be null. With none given, the repository gets no predicate, no order and
	/// no paging, and the response reports page and size as 0.
	/// </summary>
	public RespostaPaginada<ReadFuncionarioFeriasDto> Get(
		FuncionarioFeriasFiltro? filtro = null,
		PaginacaoFiltroDto? paginacaoFiltroDto = null,
		FuncionarioFeriasOrdenacao? ordenacao = null)
	{
		// Vacations that lie within the period (bounds inclusive) of the employees whose current
		// position is in the company; each null field places no constraint.
		Expression<Func<FuncionarioFerias, bool>>? expressao = filtro == null
			? null
			: (ferias) =>
				(filtro.DataMinimo == null || ferias.DataInicio >= filtro.DataMinimo) &&
				(filtro.DataMaximo == null || ferias.DataFim <= filtro.DataMaximo) &&
				(filtro.IdEmp == null || (ferias.IdFuncionarioNavigation != null
					&& ferias.IdFuncionarioNavigation.FuncionarioPosicaoAtivoNavigation != null
					&& ferias.IdFuncionarioNavigation.FuncionarioPosicaoAtivoNavigation.Idemp == filtro.IdEmp));

		// The paging filter is built only when a DTO was given, and the DTO's page and size pass
		// through unchanged.
		var paginacaoFiltro = paginacaoFiltroDto == null
			? null
			: new PaginacaoFiltro(paginacaoFiltroDto.Pagina, paginacaoFiltroDto.TamanhoPagina);

		// Select sets this by ref to the number of rows that matched, which can be more than the
		// rows on the returned page.
		var totalRegistros = 0;
		var listaFerias = _baseRepositorio.Select(ref totalRegistros, expressao, ordenacao?.GetOrdenacao(), null, paginacaoFiltro);

		// Page and size echo the request, or are 0 when no paging was asked for. For example, page
		// 2 of size 2 over 5 matches gives (5, 2, 2) with two mapped rows.
		return new RespostaPaginada<ReadFuncionarioFeriasDto>(totalRegistros, paginacaoFiltroDto?.Pagina ?? 0, paginacaoFiltroDto?.TamanhoPagina ?? 0,
			_mapper.Map<List<ReadFuncionarioFeriasDto>>(listaFerias));
	}
}
