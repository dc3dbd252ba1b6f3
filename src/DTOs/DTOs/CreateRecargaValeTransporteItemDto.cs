/*
 * Per-employee item of a Recarga, made of ids, a card number, day counts, decimal amounts and two
 * flags. The same type serves as the item list of CreateRecargaValeTransporteDto_ListaItem and of
 * ReadRecargaValeTransporteDto.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class CreateRecargaValeTransporteItemDto
{
    public int? IdFuncionario { get; set; }
    public int? IdTipoCartao { get; set; }
    public string? NumeroCartao { get; set; }
    public int? QuantidadeDias { get; set; }
    public int? QuantidadeDiasMargem { get; set; }
    public decimal? ValorTarifaPorDia { get; set; }
    public decimal? ValorSaldoAtual { get; set; }
    public decimal? ValorMargem { get; set; }
    public decimal? ValorPrevisto { get; set; }
    public decimal? ValorRecarregado { get; set; }
    public string? Observacao { get; set; }
    public bool? IsFerias { get; set; }
    public bool? IsAvulso { get; set; }
}
