/*
 * Nullable criteria for INotificacaoTipoServico.Get, which holds only Ativo.
 */
namespace ValriRex.Foco.Backend.DTOs.Filtros;

public class NotificacaoTipoFiltro
{
    public bool? Ativo { get; set; }
}
