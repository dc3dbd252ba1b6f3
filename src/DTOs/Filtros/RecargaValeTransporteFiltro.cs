/*
 * Nullable criteria shared by Get and GetByPeriodo of IRecargaValeTransporteServico. Besides ids,
 * dates and Ativo, it carries two name fields, NomeUsuarioCriacao and NomeEmpresa.
 */
namespace ValriRex.Foco.Backend.DTOs.Filtros;

public class RecargaValeTransporteFiltro
{
    public int? IdRecarga { get; set; }
    public DateTime? DataInicio { get; set; }
    public DateTime? DataFim { get; set; }
    public DateTime? DataCriacao { get; set; }
    public int? IdUsuarioCriacao { get; set; }
    public int? IdEmp { get; set; }
    public bool? Ativo { get; set; }
    public string? NomeUsuarioCriacao { get; set; }
    public string? NomeEmpresa { get; set; }
}
