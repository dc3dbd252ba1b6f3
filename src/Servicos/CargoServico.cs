/*
 * Cargo queries and writes on top of the logging base service. Get builds an optional filter
 * expression, sorting and paging for the repository, then wraps the mapped results with the total
 * count. GetById loads one cargo with the read DTO's includes. Insert and Update hand validation
 * and persistence to the base with CargoValidador, then reload the saved cargo through GetById so
 * the returned DTO carries the read includes.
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
using ValriRex.Utilitarios.Backend.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
    public class CargoServico : BaseGeraLogServico<Cargo>, ICargoServico
    {
        public CargoServico(IBaseGeraLogRepositorio<Cargo> baseRepositorio, IMapper mapper)
            : base(baseRepositorio, mapper)
        {
        }

        public RespostaPaginada<ReadCargoDto> Get(CargoFiltro? filtro = null, PaginacaoFiltroDto? paginaFiltroDto = null, CargoOrdenacao? cargoOrdenacao = null)
        {
            // With no filter every cargo qualifies, and otherwise each null filter field is
            // skipped. Descricao matches by substring after both sides are trimmed and uppercased,
            // so " ger " matches "Gerente" ("GER" in "GERENTE"). IdEmp matches when any of the
            // cargo's Empresacargos links has that Idemp.
            Expression<Func<Cargo, bool>>? predicate = filtro is null ? null
                : cargo => (filtro.Ativo == null || cargo.Ativo == filtro.Ativo)
                    && (filtro.IdEmp == null
                        || cargo.Empresacargos.Any(empCargo => empCargo.Idemp == filtro.IdEmp))
                    && (filtro.Descricao == null
                        || cargo.Descricao!.Trim().ToUpper().Contains(filtro.Descricao!.Trim().ToUpper()));

            // Without a paging DTO no PaginacaoFiltro is passed, and the response reports both
            // page and page size as 0.
            PaginacaoFiltro? paginacaoFiltro = paginaFiltroDto is null ? null : new PaginacaoFiltro(paginaFiltroDto.Pagina, paginaFiltroDto.TamanhoPagina);

            // total starts at 0 and is passed by ref so Select can report the count back alongside
            // the page of rows.
            int total = 0;
            IList<Cargo> cargos = _baseRepositorio.Select(
                ref total,
                expression: predicate,
                orderBy: cargoOrdenacao?.GetOrdenacao(),
                includes: ReadCargoDto.GetIncludes,
                paginacaoFiltro);

            return new RespostaPaginada<ReadCargoDto>(total, paginaFiltroDto?.Pagina ?? 0, paginaFiltroDto?.TamanhoPagina ?? 0, _mapper.Map<List<ReadCargoDto>>(cargos));
        }

        public ReadCargoDto GetById(int id)
        {
            Expression<Func<Cargo, bool>> predicate = cargo => cargo.Idcargo == id;

            Cargo cargo = _baseRepositorio.SelectFirst(predicate, ReadCargoDto.GetIncludes);

            return _mapper.Map<ReadCargoDto>(cargo);
        }

        public Result<ReadCargoDto> Insert(CreateCargoDto createCargoDto, int? idUsuario)
        {
            var resultado = Insert<CreateCargoDto, CargoValidador>(createCargoDto, idUsuario);
            // The base Insert puts the inserted entity in Value, and its Idcargo is then used to
            // reload it with the read includes.
            Cargo? cargo = (Cargo?)resultado.Value;
            if (resultado.IsSucesso && cargo is not null)
            {
                return Result<ReadCargoDto>.Ok(GetById(cargo.Idcargo));
            }

            return Result<ReadCargoDto>.ResultTipado(resultado);
        }

        public Result<ReadCargoDto> Update(int id, UpdateCargoDto updateCargoDto, int? idUsuario)
        {
            Expression<Func<Cargo, bool>> predicate = cargo => cargo.Idcargo == id;

            // The cargo to edit is loaded with UpdateCargoDto.GetIncludes, and after a successful
            // update the response is re-read through GetById with the read includes.
            Cargo cargo = _baseRepositorio.SelectFirst(predicate, UpdateCargoDto.GetIncludes);

            var resultado = Update<UpdateCargoDto, CargoValidador>(updateCargoDto, cargo, id, idUsuario);
            if (resultado.IsSucesso && cargo is not null)
            {
                return Result<ReadCargoDto>.Ok(GetById(id));
            }

            // On failure the untyped base result is passed to ResultTipado to produce the typed
            // return value.
            return Result<ReadCargoDto>.ResultTipado(resultado);
        }
    }
}
