/*
 * Page number and page size; being non-nullable, both are zero when unset.
 */
namespace ValriRex.Foco.Backend.DTOs.Filtros;

public class PaginacaoFiltroDto
{
    public int Pagina { get; set; }
    public int TamanhoPagina { get; set; }
}
