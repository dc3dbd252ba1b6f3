/*
 * Cargo operations: a paged, filterable and orderable Get, GetById, and Insert and Update that
 * return Result<ReadCargoDto>.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface ICargoServico
    {
        /// <summary>
        /// All three arguments default to null, so Program passes only a filter.
        /// </summary>
        RespostaPaginada<ReadCargoDto> Get(CargoFiltro? filtro = null, PaginacaoFiltroDto? paginaFiltroDto = null, CargoOrdenacao? cargoOrdenacao = null);

        ReadCargoDto GetById(int id);

        Result<ReadCargoDto> Insert(CreateCargoDto createCargoDto, int? idUsuario);

        Result<ReadCargoDto> Update(int id, UpdateCargoDto updateCargoDto, int? idUsuario);
    }
}
