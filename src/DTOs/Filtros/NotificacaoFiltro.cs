/*
 * Nullable criteria for INotificacaoServico.Get: type id, user id and a date range.
 */
namespace ValriRex.Foco.Backend.DTOs.Filtros;

public class NotificacaoFiltro
{
    public int? IdTipoNotificacao { get; set; }
    public int? IdUsuario { get; set; }
    public DateTime? DataMinimo { get; set; }
    public DateTime? DataMaximo { get; set; }
}
