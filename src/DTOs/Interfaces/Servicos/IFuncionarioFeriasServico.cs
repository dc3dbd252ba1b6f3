/*
 * Exposes only a paged Get, filtered by date range and IdEmp and orderable, that returns vacation
 * periods.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IFuncionarioFeriasServico
    {
        RespostaPaginada<ReadFuncionarioFeriasDto> Get(FuncionarioFeriasFiltro? filtro = null, PaginacaoFiltroDto? paginacaoFiltroDto = null, FuncionarioFeriasOrdenacao? ordenacao = null);
    }
}
