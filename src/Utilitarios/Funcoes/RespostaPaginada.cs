namespace ValriRex.Utilitarios.Backend.Funcoes;

/// <summary>
/// One page of a listing, with the count of every row that matched.
/// </summary>
public class RespostaPaginada<T>
{
    public RespostaPaginada(int total, int pagina, int tamanhoPagina, IEnumerable<T> dados)
    {
        TotalLinhas = total;
        Pagina = pagina;
        TamanhoPagina = tamanhoPagina;
        ListaOutputDto = dados;
    }

    public int TotalLinhas { get; set; }
    public int Pagina { get; set; }
    public int TamanhoPagina { get; set; }
    public IEnumerable<T>? ListaOutputDto { get; set; }
}
