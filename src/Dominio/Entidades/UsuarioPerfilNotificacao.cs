/*
 * Links a profile to a notification type; both keys are optional and each navigation loads its
 * row.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class UsuarioPerfilNotificacao
{
    public int IdPerfilNotificacao { get; set; }
    public int? IdPerfil { get; set; }
    public int? IdTipoNotificacao { get; set; }
    public virtual UsuarioPerfil? IdPerfilNavigation { get; set; }
    public virtual NotificacaoTipo? IdTipoNotificacaoNavigation { get; set; }
}
