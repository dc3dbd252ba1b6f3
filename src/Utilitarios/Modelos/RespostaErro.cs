/*
 * One error entry, with a code, a message and the field concerned.
 */
namespace ValriRex.Utilitarios.Backend.Modelos;

public class RespostaErro
{
    public string? Code { get; set; }
    public string? Message { get; set; }
    public string? Target { get; set; }
}
