/*
 * Manages transport-voucher recharges for a company: it lists them with filters and paging,
 * fetches one by id, builds period labels, and creates or updates them. Insert first refuses an
 * active recharge with the same company and exact dates. It then builds one item per employee card
 * from active employees' voucher records and lowers each item's days by that employee's weekday
 * vacation days. Only then does it hand the data to the inherited generic Insert with
 * RecargaValeTransporteValidador. Update and Update_Ativo repeat the duplicate check only when an
 * inactive recharge becomes active. Every successful write is reloaded through GetById, so the
 * result carries the related company and user data.
 */
using AutoMapper;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Foco.Backend.Servicos.Validadores;
using ValriRex.Utilitarios.Backend.Funcoes;
using ValriRex.Utilitarios.Backend.Modelos;
using System.Linq.Expressions;
using ValriRex.Foco.Backend.Dominio.Filtros;

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
	public class RecargaValeTransporteServico : BaseGeraLogServico<Recargavaletransporte>, IRecargaValeTransporteServico
	{
		/// <summary>
		/// Read only by GerarListaValeTransporteItem, to get the voucher assignments of the
		/// company's active employees.
		/// </summary>
		private IBaseGeraLogRepositorio<Funcionariovaletransporte> _funcionarioValeTransporteRepositorio;
		/// <summary>
		/// Read only by GetListaFerias, to get vacations filtered by the recharge's dates and
		/// company.
		/// </summary>
		private IFuncionarioFeriasServico _funcionarioFeriasServico;
		public RecargaValeTransporteServico(IBaseGeraLogRepositorio<Recargavaletransporte> baseRepositorio, IMapper mapper, IBaseGeraLogRepositorio<Funcionariovaletransporte> funcionarioValeTransporteRepositorio, IFuncionarioFeriasServico funcionarioFeriasServico) : base(baseRepositorio, mapper)
		{
			_funcionarioValeTransporteRepositorio = funcionarioValeTransporteRepositorio;
			_funcionarioFeriasServico = funcionarioFeriasServico;
		}

		public RespostaPaginada<ReadRecargaValeTransporteDto> Get(RecargaValeTransporteFiltro? filtro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null, RecargaValeTransporteOrdenacao? ordenacao = null)
		{
			Expression<Func<Recargavaletransporte, bool>>? condicao = null;

			if (filtro != null)
			{
				// Each clause is bypassed when its filter field is null, so only the fields that
				// are set narrow the result. Dates match by exact equality, not by range. The two
				// name filters match a trimmed, case-insensitive substring, and a row with a
				// missing navigation is excluded. For example, NomeEmpresa " abc " matches a
				// company named "XABCY".
				condicao = recargaValeTransporteEntity =>
					(filtro.IdRecarga == null || recargaValeTransporteEntity.Idrecarga == filtro.IdRecarga) &&
					(filtro.DataInicio == null || recargaValeTransporteEntity.Datainicio == filtro.DataInicio) &&
					(filtro.DataFim == null || recargaValeTransporteEntity.Datafim == filtro.DataFim) &&
					(filtro.DataCriacao == null || recargaValeTransporteEntity.Datacriacao == filtro.DataCriacao) &&
					(filtro.IdUsuarioCriacao == null || recargaValeTransporteEntity.Idusuariocriacao == filtro.IdUsuarioCriacao) &&
					(filtro.IdEmp == null || recargaValeTransporteEntity.Idemp == filtro.IdEmp) &&
					(filtro.Ativo == null || recargaValeTransporteEntity.Ativo == filtro.Ativo) &&
					(filtro.NomeUsuarioCriacao == null ||
						(recargaValeTransporteEntity.IdusuariocriacaoNavigation != null &&
						 recargaValeTransporteEntity.IdusuariocriacaoNavigation.NormalizedUserName != null &&
						 recargaValeTransporteEntity.IdusuariocriacaoNavigation.NormalizedUserName.ToUpper().Trim().Contains(filtro.NomeUsuarioCriacao.ToUpper().Trim()))) &&
					(filtro.NomeEmpresa == null ||
						(recargaValeTransporteEntity.IdempNavigation != null &&
						 recargaValeTransporteEntity.IdempNavigation.Nome != null &&
						 recargaValeTransporteEntity.IdempNavigation.Nome.ToUpper().Trim().Contains(filtro.NomeEmpresa.ToUpper().Trim())));
			}
			// Paging is applied only when a paging DTO is supplied; otherwise null is passed to
			// the repository.
			PaginacaoFiltro? paginacaoFiltro = paginacaoFiltroDto != null ? new PaginacaoFiltro(paginacaoFiltroDto.Pagina, paginacaoFiltroDto.TamanhoPagina) : null;
			// Without an explicit order, results come sorted by recharge id descending, so the
			// highest ids come first.
			if (ordenacao == null)
			{
				ordenacao = new RecargaValeTransporteOrdenacao()
				{
					OrdenarPor = CampoOrdenacaoRecargaValeTransporte.IdRecarga,
					IsDecrescente = true
				};
			}
			var itens = 0;
			// itens is passed by ref and receives the total row count from the repository,
			// independent of the page slice returned in lista.
			var lista = _baseRepositorio.Select(ref itens, condicao, ordenacao?.GetOrdenacao(), ReadRecargaValeTransporteDto.GetIncludes, paginacaoFiltro);
			// When no paging DTO was given, the response reports page and page size as 0.
			return new RespostaPaginada<ReadRecargaValeTransporteDto>(itens, paginacaoFiltroDto?.Pagina ?? 0, paginacaoFiltroDto?.TamanhoPagina ?? 0, _mapper.Map<List<ReadRecargaValeTransporteDto>>(lista));
		}

		public ReadRecargaValeTransporteDto GetById(int id)
		{
			Expression<Func<Recargavaletransporte, bool>> condicao = recargaValeTransporte => recargaValeTransporte.Idrecarga == id;
			// Uses the same includes as Get, so the mapped DTO has the company and user names
			// filled in.
			var recargaValeTransporteEntity = _baseRepositorio.SelectFirst(condicao, ReadRecargaValeTransporteDto.GetIncludes);
			return _mapper.Map<ReadRecargaValeTransporteDto>(recargaValeTransporteEntity);
		}
		
		public List<ReadRecargaValeTransporteDto_Periodo> GetByPeriodo(RecargaValeTransporteFiltro? filtro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null, RecargaValeTransporteOrdenacao? ordenacao = null)
		{
			// Goes through Get, so the same filters, paging and default descending id order apply
			// to the labels.
			var lista = this.Get(filtro, paginacaoFiltroDto, ordenacao);

			var listaOut = lista.ListaOutputDto?.Select(recarga => new ReadRecargaValeTransporteDto_Periodo
			{
				IdRecarga = recarga.IdRecarga,
				IdEmp = recarga.IdEmp,
				DataInicio = recarga.DataInicio,
				DataFim = recarga.DataFim,
				Periodo = $"{recarga.DataInicio?.ToString("dd/MM/yyyy")} - {recarga.DataFim?.ToString("dd/MM/yyyy")} " +
				$"[{recarga.NomeEmpresa}]"
			}).ToList();

			// Returns an empty list instead of null when Get produced no list.
			return listaOut ?? new List<ReadRecargaValeTransporteDto_Periodo>();
		}

		public Result<ReadRecargaValeTransporteDto?> Insert(CreateRecargaValeTransporteDto createRecargaValeTransporteDto, int? idUsuario)
		{
			// The user id is set before mapping so the mapped item DTO carries the creator.
			createRecargaValeTransporteDto.IdUsuarioCriacao = idUsuario;
			var item = _mapper.Map<CreateRecargaValeTransporteDto_ListaItem>(createRecargaValeTransporteDto);

			//Verificar se já há recarga para este Período e Empresa
			Result<ReadRecargaValeTransporteDto?> verif = VerificarJaExiste_Recarga(item.DataInicio.GetValueOrDefault(), item.DataFim.GetValueOrDefault(), item.IdEmp.GetValueOrDefault());
			// Missing dates or company are checked as DateTime.MinValue and 0. A failed check
			// returns before any items are generated or saved.
			if (verif?.IsSucesso == false)
				return verif;

			// The item list is always generated here, replacing whatever list the mapped DTO held.
			item.ListaRecargaValeTransporteItem = GerarListaValeTransporteItem(item);

			// The inherited generic Insert validates and saves the item DTO; its Value holds the
			// saved entity, cast below.
			var resp = Insert<CreateRecargaValeTransporteDto_ListaItem, RecargaValeTransporteValidador>(item, idUsuario);

			var entity = (Recargavaletransporte?)resp.Value;

			if (resp.IsSucesso && entity != null)
			{
				// Reloads by the new id so the response includes the navigation data that the
				// saved entity may lack.
				var result = GetById(entity.Idrecarga);
				return Result<ReadRecargaValeTransporteDto?>.Ok(_mapper.Map<ReadRecargaValeTransporteDto>(result));
			}
			else
			{
				return Result<ReadRecargaValeTransporteDto?>.ResultTipado(resp);
			}

		}

		private List<CreateRecargaValeTransporteItemDto> GerarListaValeTransporteItem(CreateRecargaValeTransporteDto_ListaItem createRecargaValeTransporteDto)
		{
			// Include tree for the voucher query: the employee and, under it, the employee's
			// active-position view read by the condition below.
			var listaEntidadeFilho = new List<TipoEntidadeFilho>()
	{
		new TipoEntidadeFilho
		{
			Tipo = typeof(Funcionario),
			ListaOutroTipo = new List<TipoEntidadeFilho>
			{
				new TipoEntidadeFilho()
				{
					Tipo = typeof(Dominio.Views.FuncionarioPosicaoAtivo)
				}
			}
		}
	};

			// Only voucher records whose employee is active and whose active position belongs to
			// the recharge's company are read; no ordering is requested.
			var listaFuncionarioValeTransporte = _funcionarioValeTransporteRepositorio.Select(
			valeTransporte => valeTransporte.IdfuncionarioNavigation != null &&
								valeTransporte.IdfuncionarioNavigation.Ativo == true &&
								valeTransporte.IdfuncionarioNavigation.FuncionarioPosicaoAtivoNavigation != null &&
								valeTransporte.IdfuncionarioNavigation.FuncionarioPosicaoAtivoNavigation.Idemp == createRecargaValeTransporteDto.IdEmp
								, null,
							EntidadeIncludes.GerarIncludes(typeof(Funcionariovaletransporte), listaEntidadeFilho));

			var listaFerias = GetListaFerias(createRecargaValeTransporteDto.DataInicio.GetValueOrDefault(), createRecargaValeTransporteDto.DataFim.GetValueOrDefault(), createRecargaValeTransporteDto.IdEmp.GetValueOrDefault());

			// Groups by employee, card type and card number, giving one item per card. The daily
			// fare is the sum of fare × uses per day within the group. For example, lines of
			// 4.50×2 and 3.00×2 on one card give 15.00 per day. Balances, margins and flags start
			// at zero or false.
			var listaItem = listaFuncionarioValeTransporte.GroupBy(
			valeTransporte => new { valeTransporte.Idfuncionario, valeTransporte.Idtipocartao, valeTransporte.Numerocartao }).Select(
			(grupo) => new CreateRecargaValeTransporteItemDto()
			{
				IdFuncionario = grupo.Key.Idfuncionario,
				IdTipoCartao = grupo.Key.Idtipocartao,
				NumeroCartao = grupo.Key.Numerocartao,
				QuantidadeDias = createRecargaValeTransporteDto.QuantidadeDias,
				ValorTarifaPorDia = grupo.Sum(valeTransporte => valeTransporte.Valortarifa * valeTransporte.Quantidadepordia),
				ValorSaldoAtual = 0,
				QuantidadeDiasMargem = 0,
				ValorMargem = 0,
				Observacao = null,
				IsFerias = false,
				IsAvulso = false,
			}
			).ToList();

			// Only items whose employee has at least one vacation record are touched. If an
			// employee has several cards, each card's item gets the full deduction.
			listaItem.FindAll(item => listaFerias.Count(ferias => ferias.IdFuncionario == item.IdFuncionario) >= 1
			).ForEach(item =>
			{
				// Each vacation's whole date span is counted in weekdays, not only the part inside
				// the recharge period. For example, a vacation from Monday through the next Friday
				// counts 10 days.
				int diasDeFerias = Conversor.ToInt(listaFerias.Where(ferias => ferias.IdFuncionario == item.IdFuncionario).Sum(ferias => ContarDiasUteis(ferias.DataInicio.GetValueOrDefault(), ferias.DataFim.GetValueOrDefault())));
				item.QuantidadeDias = item.QuantidadeDias - diasDeFerias;
				// The deduction is clamped, so 22 days minus 25 vacation weekdays leaves 0 rather
				// than -3.
				if (item.QuantidadeDias < 0)
					item.QuantidadeDias = 0;
				item.Observacao = "Férias";
				item.IsFerias = true;
			});

			listaItem.ForEach(item =>
			{
				// The expected value is days × daily fare, for example 12 × 15.00 = 180.00. The
				// recharged value starts equal to it.
				item.ValorPrevisto = item.QuantidadeDias * item.ValorTarifaPorDia;
				item.ValorRecarregado = item.ValorPrevisto;
			});
			return listaItem;
		}

		private IEnumerable<ReadFuncionarioFeriasDto> GetListaFerias(DateTime dataInicio, DateTime dataFim, int idEmp)
		{
			var respostaFerias = _funcionarioFeriasServico.Get(new FuncionarioFeriasFiltro
			{
				DataMinimo = dataInicio,
				DataMaximo = dataFim,
				IdEmp = idEmp
			}, null, null);
			// An empty set stands in for a null list, so the caller's Count and Where calls always
			// have a sequence.
			return respostaFerias.ListaOutputDto ?? new HashSet<ReadFuncionarioFeriasDto>();
		}

		/// <summary>
		/// Counts calendar days from start to end inclusive, using only the date parts and skipping
		/// Saturdays and Sundays; holidays are not excluded. Friday to Monday gives 2, and an end
		/// before the start gives 0.
		/// </summary>
		public int ContarDiasUteis(DateTime dataInicio, DateTime dataFim)
		{
			var dias = new List<DateTime>();
			for (var data = dataInicio.Date; data <= dataFim.Date; data = data.AddDays(1))
			{
				dias.Add(data);
			}

			return dias.Count(d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday);
		}


		private Result<ReadRecargaValeTransporteDto?> VerificarJaExiste_Recarga(DateTime dataInicio, DateTime dataFim, int idEmp)
		{
			// Counts as a duplicate only an active recharge of the same company with exactly the
			// same start and end dates. An inactive record being reactivated never matches itself,
			// because it is still stored as inactive.
			var lista = this.Get(new RecargaValeTransporteFiltro()
			{
				DataInicio = dataInicio,
				DataFim = dataFim,
				IdEmp = idEmp,
				Ativo = true
			});

			// TotalLinhas is the count filled by Get through its ref parameter, so any matching
			// row at all triggers the warning.
			if (lista.TotalLinhas > 0)
			{
				return Result<ReadRecargaValeTransporteDto?>.Falha("Alerta", "Esta empresa já tem uma recarga para o período selecionado.");
			}
			return Result<ReadRecargaValeTransporteDto?>.Ok(null);
		}


		public Result<ReadRecargaValeTransporteDto?> Update(int id, UpdateRecargaValeTransporteDto updateRecargaValeTransporteDto, int? idUsuario)
		{
			Expression<Func<Recargavaletransporte, bool>> condicao = recargaValeTransporte => recargaValeTransporte.Idrecarga == id;
			var recargaValeTransporteEntity = _baseRepositorio.SelectFirst(condicao, ReadRecargaValeTransporteDto.GetIncludes);

			if (recargaValeTransporteEntity != null)
			{
				//Verificar se está alterando a situação da recarga para 'ativo', e se essa nova recarga é para o mesmo período e empresa.
				if (recargaValeTransporteEntity.Ativo == false && updateRecargaValeTransporteDto.Ativo == true)
				{
					// This path checks against the period and company in the incoming DTO, since
					// this update may also change them.
					Result<ReadRecargaValeTransporteDto?> verif = VerificarJaExiste_Recarga(updateRecargaValeTransporteDto.DataInicio.GetValueOrDefault(), updateRecargaValeTransporteDto.DataFim.GetValueOrDefault(), updateRecargaValeTransporteDto.IdEmp.GetValueOrDefault());
					if (verif?.IsSucesso == false)
						return verif;
				}

			}

			
			// The loaded entity, which may be null, goes to the inherited Update together with the
			// id. Its result is then checked like Insert's.
			var resp = this.Update<UpdateRecargaValeTransporteDto, RecargaValeTransporteValidador>(updateRecargaValeTransporteDto, recargaValeTransporteEntity, id, idUsuario);

			var entity = (Recargavaletransporte?)resp.Value;

			if (resp.IsSucesso && entity != null)
			{
				// Reloads through GetById so the returned DTO includes the company and user names.
				var result = GetById(entity.Idrecarga);
				return Result<ReadRecargaValeTransporteDto?>.Ok(_mapper.Map<ReadRecargaValeTransporteDto>(result));
			}
			else
			{
				return Result<ReadRecargaValeTransporteDto?>.ResultTipado(resp);
			}
		}

		public Result<ReadRecargaValeTransporteDto?> Update_Ativo(int id, UpdateRecargaValeTransporteDto_Ativo updateRecargaValeTransporteDto, int? idUsuario)
		{
			Expression<Func<Recargavaletransporte, bool>> condicao = recargaValeTransporte => recargaValeTransporte.Idrecarga == id;
			var recargaValeTransporteEntity = _baseRepositorio.SelectFirst(condicao, ReadRecargaValeTransporteDto.GetIncludes);

			if (recargaValeTransporteEntity != null)
			{
				//Verificar se está alterando a situação da recarga para 'ativo', e se essa nova recarga é para o mesmo período e empresa.
				if (recargaValeTransporteEntity.Ativo == false && updateRecargaValeTransporteDto.Ativo == true)
				{
					// This path checks against the stored period and company, because this DTO
					// carries the active flag rather than the dates and company.
					Result<ReadRecargaValeTransporteDto?> verif = VerificarJaExiste_Recarga(recargaValeTransporteEntity.Datainicio.GetValueOrDefault(), recargaValeTransporteEntity.Datafim.GetValueOrDefault(), recargaValeTransporteEntity.Idemp.GetValueOrDefault());
					if (verif?.IsSucesso == false)
						return verif;
				}

			}


			var resp = this.Update<UpdateRecargaValeTransporteDto_Ativo, RecargaValeTransporteValidador>(updateRecargaValeTransporteDto, recargaValeTransporteEntity, id, idUsuario);

			var entity = (Recargavaletransporte?)resp.Value;

			if (resp.IsSucesso && entity != null)
			{
				// Reloads through GetById after the status change, like Update.
				var result = GetById(entity.Idrecarga);
				return Result<ReadRecargaValeTransporteDto?>.Ok(_mapper.Map<ReadRecargaValeTransporteDto>(result));
			}
			else
			{
				return Result<ReadRecargaValeTransporteDto?>.ResultTipado(resp);
			}
		}

	}
}
