/*
 * A country row: key and name, referenced by Estado.Idpais.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Pais
{
    public int Idpais { get; set; }
    public string? Nome { get; set; }
}
