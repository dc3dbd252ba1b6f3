/*
 * Profile–notification-type links can be listed, fetched, inserted and deleted, but the contract
 * has no Update.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IUsuarioPerfilNotificacaoServico
    {
        /// <summary>
        /// The filter, pagination and ordering arguments all default to null.
        /// </summary>
        RespostaPaginada<ReadUsuarioPerfilNotificacaoDto> Get(UsuarioPerfilNotificacaoFiltro? perfilNotificacaoFiltro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null, UsuarioPerfilNotificacaoOrdenacao? perfilNotificacaoOrdenacao = null);

        ReadUsuarioPerfilNotificacaoDto GetById(int idPerfilNotificacao);

        Result<ReadUsuarioPerfilNotificacaoDto> Insert(CreateUsuarioPerfilNotificacaoDto createPerfilNotificacaoDto, int? idUsuario);

        Result Delete(int idPerfilNotificacao, int? idUsuario);
    }
}
