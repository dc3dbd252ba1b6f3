/*
 * A state: name, Uf text and an optional Idpais pointing at Pais.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Estado
{
    public int Idestado { get; set; }
    public string? Nome { get; set; }
    public string? Uf { get; set; }
    public int? Idpais { get; set; }
}
