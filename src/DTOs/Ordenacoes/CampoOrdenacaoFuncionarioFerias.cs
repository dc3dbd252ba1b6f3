/*
 * Sort field for vacation ordering; Id is its only member.
 */
namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public enum CampoOrdenacaoFuncionarioFerias
{
    Id
}
