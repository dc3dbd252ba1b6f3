/*
 * Untyped outcome of a service call: a success may carry a value, and a failure carries a list of
 * error entries.
 */
using ValriRex.Utilitarios.Backend.Modelos;

namespace ValriRex.Utilitarios.Backend.Funcoes;

public class Result
{
    public bool IsSucesso { get; set; }
    public object? Value { get; set; }
    public List<RespostaErro>? ListaRespostaErro { get; set; }

    public static Result Ok(object? value = null) => new() { IsSucesso = true, Value = value };

    /// <summary>
    /// Wraps a single error in a list of one entry.
    /// </summary>
    public static Result Falha(string code, string message, string? target = null)
        => Falha(new List<RespostaErro> { new() { Code = code, Message = message, Target = target } });

    public static Result Falha(List<RespostaErro> erros) => new() { IsSucesso = false, ListaRespostaErro = erros };
}
