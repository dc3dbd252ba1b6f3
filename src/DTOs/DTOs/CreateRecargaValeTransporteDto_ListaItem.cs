namespace ValriRex.Foco.Backend.DTOs.DTOs;

/// <summary>
/// A new top-up together with the items built for it.
/// </summary>
public class CreateRecargaValeTransporteDto_ListaItem : CreateRecargaValeTransporteDto
{
    public List<CreateRecargaValeTransporteItemDto> ListaRecargaValeTransporteItem { get; set; } = new();
}
