/*
 * Notification operations: a paged Get, GetById, Insert, an Update of the viewed flag, and Delete
 * by id.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface INotificacaoServico
    {
        RespostaPaginada<ReadNotificacaoDto> Get(NotificacaoFiltro? notificacaoFiltro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null, NotificacaoOrdenacao? notificacaoOrdenacao = null);

        ReadNotificacaoDto GetById(int idNotificacao);

        Result<ReadNotificacaoDto> Insert(CreateNotificacaoDto createNotificacaoDto, int? idUsuario);

        /// <summary>
        /// The DTO holds only IsVisualizado, so through this contract only that flag can be sent.
        /// </summary>
        Result<ReadNotificacaoDto> Update(int idNotificacao, UpdateVisualizadoNotificacaoDto updateNotificacaoDto, int? idUsuario);

        Result Delete(int idNotificacao, int? idUsuario);
    }
}
