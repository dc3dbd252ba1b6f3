/*
 * Editable Recarga fields. Unlike the create DTO, it has no IdUsuarioCriacao.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class UpdateRecargaValeTransporteDto
{
    public DateTime? DataInicio { get; set; }
    public DateTime? DataFim { get; set; }
    public int? QuantidadeDias { get; set; }
    public int? IdEmp { get; set; }
    public bool? Ativo { get; set; }
}
