/*
 * Permissao operations: a paged, filterable and orderable Get, GetById, and Insert and Update with
 * a user id.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IPermissaoServico
    {
        RespostaPaginada<ReadPermissaoDto> Get(PermissaoFiltro? permissaoFiltro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null, PermissaoOrdenacao? permissaoOrdenacao = null);

        ReadPermissaoDto GetById(int idPermissao);

        Result<ReadPermissaoDto> Insert(CreatePermissaoDto createPermissaoDto, int? idUsuario);

        Result<ReadPermissaoDto> Update(int idPermissao, UpdatePermissaoDto updatePermissaoDto, int? idUsuario);
    }
}
