/*
 * A user row, linked to a UsuarioPerfil through the optional Idperfil.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Aspnetuser
{
    public int Id { get; set; }
    public string? NormalizedUserName { get; set; }
    public int? Idperfil { get; set; }
}
