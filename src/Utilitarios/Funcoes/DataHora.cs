namespace ValriRex.Utilitarios.Backend.Funcoes;

public static class DataHora
{
    /// <summary>
    /// Today at 00:00.
    /// </summary>
    public static DateTime DataAtualMeiaNoite() => DateTime.Today;
}
