using ValriRex.Utilitarios.Backend.Modelos;

namespace ValriRex.Utilitarios.Backend.Funcoes;

public class Result<T>
{
    public bool IsSucesso { get; set; }
    public T? Value { get; set; }
    public List<RespostaErro>? ListaRespostaErro { get; set; }

    public static Result<T> Ok(T value) => new() { IsSucesso = true, Value = value };

    public static Result<T> Falha(string code, string message, string? target = null)
        => ResultTipado(Result.Falha(code, message, target));

    public static Result<T> Falha(List<RespostaErro> erros) => ResultTipado(Result.Falha(erros));

    /// <summary>
    /// The same success and errors as an untyped result; its value is kept only when it is a T.
    /// </summary>
    public static Result<T> ResultTipado(Result result) => new()
    {
        IsSucesso = result.IsSucesso,
        Value = result.Value is T value ? value : default,
        ListaRespostaErro = result.ListaRespostaErro
    };
}
