/*
 * A notification type, linked to profiles by UsuarioPerfilNotificacao.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class NotificacaoTipo
{
    public int IdTipoNotificacao { get; set; }
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
}
