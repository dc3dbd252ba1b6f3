/*
 * Sort field for Cargo ordering; Id is its only member.
 */
namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public enum CampoOrdenacaoCargo
{
    Id
}
