/*
 * Recarga operations: a paged Get, GetById, a period list, Insert, two Update variants, and a day
 * count over dates. Every write result wraps a nullable read DTO.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IRecargaValeTransporteServico
    {
        RespostaPaginada<ReadRecargaValeTransporteDto> Get(RecargaValeTransporteFiltro? filtro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null, RecargaValeTransporteOrdenacao? ordenacao = null);

        ReadRecargaValeTransporteDto GetById(int id);

        /// <summary>
        /// Takes the same arguments as Get but returns a plain List of narrow period rows.
        /// </summary>
        List<ReadRecargaValeTransporteDto_Periodo> GetByPeriodo(RecargaValeTransporteFiltro? filtro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null, RecargaValeTransporteOrdenacao? ordenacao = null);

        /// <summary>
        /// Accepts the base create DTO, so a CreateRecargaValeTransporteDto_ListaItem can be passed
        /// as well.
        /// </summary>
        Result<ReadRecargaValeTransporteDto?> Insert(CreateRecargaValeTransporteDto createRecargaValeTransporteDto, int? idUsuario);

        int ContarDiasUteis(DateTime dataInicio, DateTime dataFim);

        Result<ReadRecargaValeTransporteDto?> Update(int id, UpdateRecargaValeTransporteDto updateRecargaValeTransporteDto, int? idUsuario);

        /// <summary>
        /// Changes only the Ativo flag, through UpdateRecargaValeTransporteDto_Ativo.
        /// </summary>
        Result<ReadRecargaValeTransporteDto?> Update_Ativo(int id, UpdateRecargaValeTransporteDto_Ativo updateRecargaValeTransporteDto, int? idUsuario);
    }
}
