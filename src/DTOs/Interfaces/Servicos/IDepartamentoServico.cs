/*
 * Departamento operations: a paged Get, GetById, and Insert and Update with a user id. Unlike
 * ICargoServico, it has no ordering argument.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IDepartamentoServico
    {
        RespostaPaginada<ReadDepartamentoDto> Get(DepartamentoFiltro? departFiltro = null, PaginacaoFiltroDto? paginaFiltroDto = null);

        ReadDepartamentoDto GetById(int idDepartamento);

        Result<ReadDepartamentoDto> Insert(CreateDepartamentoDto createDepartamentoDto, int? idUsuario);

        Result<ReadDepartamentoDto> Update(int idDepartamento, UpdateDepartamentoDto updateDepartamentoDto, int? idUsuario);
    }
}
