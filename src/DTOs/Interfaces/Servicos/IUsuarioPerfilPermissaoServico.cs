/*
 * Profile–permission link operations, including Update, plus three public checks that return a
 * plain Result. Insert and Update return Result with a nullable read DTO.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IUsuarioPerfilPermissaoServico
    {
        RespostaPaginada<ReadUsuarioPerfilPermissaoDto> Get(UsuarioPerfilPermissaoFiltro? filtro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null, UsuarioPerfilPermissaoOrdenacao? ordenacao = null);

        ReadUsuarioPerfilPermissaoDto? GetById(int idUsuarioPerfilPermissao);

        Result<ReadUsuarioPerfilPermissaoDto?> Insert(CreateUsuarioPerfilPermissaoDto createUsuarioPerfilPermissaoDto, int? idUsuario);

        Result<ReadUsuarioPerfilPermissaoDto?> Update(int idUsuarioPerfilPermissao, UpdateUsuarioPerfilPermissaoDto updateUsuarioPerfilPermissaoDto, int? idUsuario);

        Result Delete(int idUsuarioPerfilPermissao, int? idUsuario);

        /// <summary>
        /// The existence and duplicate checks take nullable ids.
        /// </summary>
        Result VerificarUsuarioPerfilExiste(int? idPerfil);

        Result VerificarPermissaoExiste(int? idPermissao);

        /// <summary>
        /// Takes the link's own id together with the permission and profile pair.
        /// </summary>
        Result VerificarDuplicidade(int? idPermissao, int? idPerfil, int? idUsuarioPerfilPermissao);
    }
}
