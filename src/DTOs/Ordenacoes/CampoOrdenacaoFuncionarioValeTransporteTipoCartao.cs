/*
 * Sort field for TipoCartao ordering; Id is its only member.
 */
namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public enum CampoOrdenacaoFuncionarioValeTransporteTipoCartao
{
    Id
}
