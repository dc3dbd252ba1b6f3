/*
 * Empresa–Cargo link operations: a paged Get without ordering, GetById, and Insert and Update
 * returning Result<ReadEmpresaCargoDto>.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IEmpresaCargoServico
    {
        RespostaPaginada<ReadEmpresaCargoDto> Get(EmpresaCargoFiltro? empresaCargoFiltro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null);

        ReadEmpresaCargoDto GetById(int id);

        Result<ReadEmpresaCargoDto> Insert(CreateEmpresaCargoDto createEmpresaCargoDto, int? idUsuario);

        Result<ReadEmpresaCargoDto> Update(int idEmpresaCargo, UpdateEmpresaCargoDto updateEmpresaCargoDto, int? idUsuario);

        /// <summary>
        /// Takes only the link id and returns a plain Result with no DTO.
        /// </summary>
        Result Delete(int id, int? idUsuario);
    }
}
