namespace ValriRex.Foco.Backend.Dominio.Filtros;

/// <summary>
/// A page to read: Pagina counts from 1.
/// </summary>
public class PaginacaoFiltro
{
    public PaginacaoFiltro(int pagina, int tamanhoPagina)
    {
        Pagina = pagina;
        TamanhoPagina = tamanhoPagina;
    }

    public int Pagina { get; set; }
    public int TamanhoPagina { get; set; }
}
