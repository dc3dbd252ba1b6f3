/*
 * Sort field for Empresa ordering; Id is its only member.
 */
namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public enum CampoOrdenacaoEmpresa
{
    Id
}
