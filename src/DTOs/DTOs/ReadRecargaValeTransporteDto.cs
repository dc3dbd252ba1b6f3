/*
 * Read shape of a Recarga returned by Get, GetById, Insert and the Update methods. It adds the
 * key, the creation date and the company name to the input fields.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class ReadRecargaValeTransporteDto
{
    public int IdRecarga { get; set; }
    public DateTime? DataInicio { get; set; }
    public DateTime? DataFim { get; set; }
    public int? QuantidadeDias { get; set; }
    public int? IdEmp { get; set; }
    public DateTime? DataCriacao { get; set; }
    public int? IdUsuarioCriacao { get; set; }
    public bool? Ativo { get; set; }
    public string? NomeEmpresa { get; set; }
    /// <summary>
    /// Reuses the create item type and is nullable, whereas
    /// CreateRecargaValeTransporteDto_ListaItem starts its list empty.
    /// </summary>
    public List<CreateRecargaValeTransporteItemDto>? ListaRecargaValeTransporteItem { get; set; }

    /// <summary>
    /// The navigation paths that this DTO's mapping reads.
    /// </summary>
    public static List<string> GetIncludes { get; } = new() { "IdempNavigation", "Recargavaletransporteitems" };
}
