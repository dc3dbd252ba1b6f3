/*
 * Carries only the Ativo flag, for IRecargaValeTransporteServico.Update_Ativo.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class UpdateRecargaValeTransporteDto_Ativo
{
    public bool? Ativo { get; set; }
}
