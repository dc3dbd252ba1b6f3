/*
 * Holds the sort field choices of RecargaValeTransporteOrdenacao; it has one.
 */
namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public enum CampoOrdenacaoRecargaValeTransporte
{
    IdRecarga
}
