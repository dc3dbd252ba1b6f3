/*
 * A permission; Usuarioperfilpermissaos lists the UsuarioPerfilPermissao rows that grant it to
 * profiles.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Permissao
{
    public int Idpermissao { get; set; }
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
    public virtual ICollection<UsuarioPerfilPermissao> Usuarioperfilpermissaos { get; set; } = new List<UsuarioPerfilPermissao>();
}
