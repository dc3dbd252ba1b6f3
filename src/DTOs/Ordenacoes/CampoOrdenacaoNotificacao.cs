/*
 * Sort field for notification ordering; Id is its only member.
 */
namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public enum CampoOrdenacaoNotificacao
{
    Id
}
