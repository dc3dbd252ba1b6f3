/*
 * A city row: key, name and Uf text.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Cidade
{
    public int Idcidade { get; set; }
    public string? Nome { get; set; }
    public string? Uf { get; set; }
}
