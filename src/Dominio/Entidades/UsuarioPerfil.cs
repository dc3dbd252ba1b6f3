/*
 * A user profile; Usuarios lists the Aspnetuser rows whose Idperfil points to it.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class UsuarioPerfil
{
    public int Idperfil { get; set; }
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
    public virtual ICollection<Aspnetuser> Usuarios { get; set; } = new List<Aspnetuser>();
}
