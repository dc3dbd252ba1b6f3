/*
 * A company, keyed by Idemp, with a name and optional active flag.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Empresa
{
    public int Idemp { get; set; }
    public string? Nome { get; set; }
    public bool? Ativo { get; set; }
}
