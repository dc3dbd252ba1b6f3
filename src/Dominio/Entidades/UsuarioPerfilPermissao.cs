/*
 * Grants a permission to a profile; Idperfil and Idpermissao are optional and each navigation
 * loads its row.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class UsuarioPerfilPermissao
{
    public int Idusuarioperfilpermissao { get; set; }
    public int? Idperfil { get; set; }
    public int? Idpermissao { get; set; }
    public virtual UsuarioPerfil? IdperfilNavigation { get; set; }
    public virtual Permissao? IdpermissaoNavigation { get; set; }
}
