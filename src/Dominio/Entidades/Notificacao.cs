/*
 * A notification for a user, with date, text and a seen flag; its type is loaded through the
 * optional IdTipoNotificacao.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Notificacao
{
    public int IdNotificacao { get; set; }
    public int? IdTipoNotificacao { get; set; }
    public int? IdUsuario { get; set; }
    public DateTime? Data { get; set; }
    public string? Descricao { get; set; }
    public bool? IsVisualizado { get; set; }
    public virtual NotificacaoTipo? IdTipoNotificacaoNavigation { get; set; }
}
