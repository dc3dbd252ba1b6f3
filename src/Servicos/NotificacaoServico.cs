/*
 * Serves notifications to the caller as read DTOs, supporting filtered, sorted and paged listing
 * as well as lookup, creation, update and deletion by id. Every query goes through the injected
 * log-generating repository and is mapped with AutoMapper. After a successful create or update,
 * the record is re-read through GetById, so the caller receives the same shape, with the same
 * includes, as a plain lookup. Failures from the base Insert and Update are passed on as typed
 * results instead of being thrown.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Filtros;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Foco.Backend.Servicos.Validadores;
using ValriRex.Utilitarios.Backend.Funcoes;
using AutoMapper;
using System.Linq.Expressions;

namespace ValriRex.Foco.Backend.Servicos.Servicos;

public class NotificacaoServico : BaseGeraLogServico<Notificacao>, INotificacaoServico
{
	public NotificacaoServico(IBaseGeraLogRepositorio<Notificacao> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
	{
	}

	public RespostaPaginada<ReadNotificacaoDto> Get(
		NotificacaoFiltro? notificacaoFiltro = null,
		PaginacaoFiltroDto? paginacaoFiltroDto = null,
		NotificacaoOrdenacao? notificacaoOrdenacao = null)
	{
		// A null filter field is left out of the predicate. For example, with only IdUsuario = 5
		// and DataMinimo set, the query returns user 5's notifications dated on or after
		// DataMinimo. Both date bounds are inclusive.
		Expression<Func<Notificacao, bool>>? expressao = notificacaoFiltro == null
			? null
			: (notificacao) =>
				(notificacaoFiltro.IdTipoNotificacao == null || notificacao.IdTipoNotificacao == notificacaoFiltro.IdTipoNotificacao) &&
				(notificacaoFiltro.IdUsuario == null || notificacao.IdUsuario == notificacaoFiltro.IdUsuario) &&
				(notificacaoFiltro.DataMinimo == null || notificacao.Data >= notificacaoFiltro.DataMinimo) &&
				(notificacaoFiltro.DataMaximo == null || notificacao.Data <= notificacaoFiltro.DataMaximo);

		var paginacaoFiltro = paginacaoFiltroDto == null
			? null
			: new PaginacaoFiltro(paginacaoFiltroDto.Pagina, paginacaoFiltroDto.TamanhoPagina);

		// When the caller sends no ordering, the newest ids come first.
		notificacaoOrdenacao ??= new NotificacaoOrdenacao { OrdenarPor = CampoOrdenacaoNotificacao.Id, IsDecrescente = true };

		var totalRegistros = 0;
		// The count is passed by ref so Select can write the total record count back into it,
		// separately from the page it returns.
		var notificacoes = _baseRepositorio.Select(ref totalRegistros, expressao, notificacaoOrdenacao?.GetOrdenacao(), ReadNotificacaoDto.GetIncludes, paginacaoFiltro);

		// Without pagination, Pagina and TamanhoPagina are reported as 0 while totalRegistros
		// still holds the count.
		return new RespostaPaginada<ReadNotificacaoDto>(totalRegistros, paginacaoFiltroDto?.Pagina ?? 0, paginacaoFiltroDto?.TamanhoPagina ?? 0,
			_mapper.Map<List<ReadNotificacaoDto>>(notificacoes));
	}

	public ReadNotificacaoDto GetById(int idNotificacao)
	{
		Expression<Func<Notificacao, bool>> expressao = (notificacao) => notificacao.IdNotificacao == idNotificacao;

		var notificacao = _baseRepositorio.SelectFirst(expressao, ReadNotificacaoDto.GetIncludes);

		return _mapper.Map<ReadNotificacaoDto>(notificacao);
	}

	public Result<ReadNotificacaoDto> Insert(CreateNotificacaoDto createNotificacaoDto, int? idUsuario)
	{
		var result = Insert<CreateNotificacaoDto, NotificacaoValidador>(createNotificacaoDto, idUsuario);

		// The base Insert returns the saved entity untyped, so it is cast back here.
		var notificacao = (Notificacao?)result.Value;

		// The result is reloaded through GetById so that it includes the related data listed in
		// ReadNotificacaoDto.GetIncludes.
		if (result.IsSucesso && notificacao != null)
		{
			return Result<ReadNotificacaoDto >.Ok(GetById(notificacao.IdNotificacao));
		}

		// Converts the untyped failure into a typed result, keeping its failure information.
		return Result<ReadNotificacaoDto>.ResultTipado(result);
	}

	public Result<ReadNotificacaoDto> Update(int idNotificacao, UpdateVisualizadoNotificacaoDto updateNotificacaoDto, int? idUsuario)
	{
		Expression<Func<Notificacao, bool>> expressao = (notificacao) => notificacao.IdNotificacao == idNotificacao;

		// The current record is loaded with its includes and handed to the base Update, which
		// validates it with NotificacaoValidador and applies the DTO.
		var notificacaoDb = _baseRepositorio.SelectFirst(expressao, ReadNotificacaoDto.GetIncludes);

		var result = Update<UpdateVisualizadoNotificacaoDto, NotificacaoValidador>(updateNotificacaoDto, notificacaoDb, idNotificacao, idUsuario);

		var notificacao = (Notificacao?)result.Value;

		if (result.IsSucesso && notificacao != null)
		{
			var readNotificacaoDto = GetById(notificacao.IdNotificacao);

			return Result<ReadNotificacaoDto >.Ok(_mapper.Map<ReadNotificacaoDto>(readNotificacaoDto));
		}

		return Result<ReadNotificacaoDto>.ResultTipado(result);
	}
	
	/// <summary>
	/// A missing record yields a failure with code "EntidadeNaoEncontrada.Notificacao" rather
	/// than an exception.
	/// </summary>
	public Result Delete(int idNotificacao, int? idUsuario)
	{
		var notificacao = _baseRepositorio.SelectById(idNotificacao);

		if (notificacao == null)
		{
			return Result.Falha("EntidadeNaoEncontrada." + nameof(Notificacao), "A entidade não foi encontrada.");
		}

		_baseRepositorio.Delete(notificacao, idUsuario);

		return Result.Ok();
	}
}
