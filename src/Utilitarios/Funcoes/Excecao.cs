namespace ValriRex.Utilitarios.Backend.Funcoes;

public static class Excecao
{
    /// <summary>
    /// Builds the exception for the caller to throw.
    /// </summary>
    public static Exception LancarExceptionCustomizada(string mensagem) => new InvalidOperationException(mensagem);
}
