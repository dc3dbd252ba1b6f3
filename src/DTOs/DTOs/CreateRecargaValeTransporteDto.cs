/*
 * Nullable input fields for IRecargaValeTransporteServico.Insert. The period, the day count, IdEmp
 * and the creating user id are all given by the caller.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class CreateRecargaValeTransporteDto
{
    public DateTime? DataInicio { get; set; }
    public DateTime? DataFim { get; set; }
    public int? QuantidadeDias { get; set; }
    public int? IdEmp { get; set; }
    public bool? Ativo { get; set; }
    public int? IdUsuarioCriacao { get; set; }
}
