/*
 * Sort field for notification-type ordering; Id is its only member.
 */
namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public enum CampoOrdenacaoNotificacaoTipo
{
    Id
}
