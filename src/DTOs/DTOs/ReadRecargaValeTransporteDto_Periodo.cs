/*
 * Narrow Recarga row with a Periodo text, which GetByPeriodo returns as a List.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class ReadRecargaValeTransporteDto_Periodo
{
    public int IdRecarga { get; set; }
    public int? IdEmp { get; set; }
    public DateTime? DataInicio { get; set; }
    public DateTime? DataFim { get; set; }
    public string? Periodo { get; set; }
}
