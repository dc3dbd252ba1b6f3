/*
 * Gives read-only access to notification types as DTOs. It offers a paged listing, optionally
 * filtered by the active flag, and a lookup by type id. Both go through the log-generating
 * repository and are mapped with AutoMapper.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Filtros;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Utilitarios.Backend.Funcoes;
using AutoMapper;
using System.Linq.Expressions;

namespace ValriRex.Foco.Backend.Servicos.Servicos;

public class NotificacaoTipoServico : BaseGeraLogServico<NotificacaoTipo>, INotificacaoTipoServico
{
	public NotificacaoTipoServico(IBaseGeraLogRepositorio<NotificacaoTipo> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
	{
	}

	public RespostaPaginada<ReadNotificacaoTipoDto> Get(
		NotificacaoTipoFiltro? notificacaoTipoFiltro = null,
		PaginacaoFiltroDto? paginacaoFiltroDto = null,
		NotificacaoTipoOrdenacao? notificacaoTipoOrdenacao = null)
	{
		// The only filter criterion is Ativo. A null Ativo, or a null filter, returns both active
		// and inactive types.
		Expression<Func<NotificacaoTipo, bool>>? expressao = notificacaoTipoFiltro == null
			? null
			: (notificacaoTipo) =>
				(notificacaoTipoFiltro.Ativo == null || notificacaoTipo.Ativo == notificacaoTipoFiltro.Ativo);

		var paginacaoFiltro = paginacaoFiltroDto == null
			? null
			: new PaginacaoFiltro(paginacaoFiltroDto.Pagina, paginacaoFiltroDto.TamanhoPagina);

		// Unlike the notification listing, no default order is applied here. If the caller sends
		// none, null is passed on as the ordering.
		var totalRegistros = 0;
		var notificacaoTipos = _baseRepositorio.Select(ref totalRegistros, expressao, notificacaoTipoOrdenacao?.GetOrdenacao(), ReadNotificacaoTipoDto.GetIncludes, paginacaoFiltro);

		// Without pagination, the page number and page size come back as 0, alongside the total.
		return new RespostaPaginada<ReadNotificacaoTipoDto>(totalRegistros, paginacaoFiltroDto?.Pagina ?? 0, paginacaoFiltroDto?.TamanhoPagina ?? 0,
			_mapper.Map<List<ReadNotificacaoTipoDto>>(notificacaoTipos));
	}

	public ReadNotificacaoTipoDto GetById(int idNotificacaoTipo)
	{
		// The lookup matches on IdTipoNotificacao, the key field of NotificacaoTipo.
		Expression<Func<NotificacaoTipo, bool>> expressao = (notificacaoTipo) => notificacaoTipo.IdTipoNotificacao == idNotificacaoTipo;

		var notificacaoTipo = _baseRepositorio.SelectFirst(expressao, ReadNotificacaoTipoDto.GetIncludes);

		return _mapper.Map<ReadNotificacaoTipoDto>(notificacaoTipo);
	}
}
