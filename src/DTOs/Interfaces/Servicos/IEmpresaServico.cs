/*
 * Empresa operations with two Get overloads. One is paged, with a filter and ordering. The other
 * returns a plain sequence and takes an optional ativo argument. Delete takes only the company id
 * and the user id.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IEmpresaServico
    {
        RespostaPaginada<ReadEmpresaDto> Get(EmpresaFiltro? filtro = null, PaginacaoFiltroDto? paginacaoFiltro = null, EmpresaOrdenacao? ordenacao = null);

        IEnumerable<ReadEmpresaDto> Get(bool? ativo = null);

        ReadEmpresaDto GetById(int idEmp);

        Result<ReadEmpresaDto> Insert(CreateEmpresaDto createEmpresaDto, int? idUsuario);

        Result<ReadEmpresaDto> Update(int idEmp, UpdateEmpresaDto updateEmpresaDto, int? idUsuario);

        Result Delete(int idEmp, int? idUsuario);
    }
}
