/*
 * One employee's line in a recharge: card, day counts, margin, expected, recharged and current
 * balance amounts, a note and the IsFerias and IsAvulso flags. It has no navigations; Idrecarga
 * ties it to its Recargavaletransporte.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Recargavaletransporteitem
{
    public int Idrecargaitem { get; set; }
    public int? Idrecarga { get; set; }
    public int? Idfuncionario { get; set; }
    public int? Idtipocartao { get; set; }
    public string? Numerocartao { get; set; }
    public int? Quantidadedias { get; set; }
    public int? Quantidadediasmargem { get; set; }
    public decimal? Valormargem { get; set; }
    public decimal? Valorprevisto { get; set; }
    public decimal? Valorrecarregado { get; set; }
    public decimal? Valorsaldoatual { get; set; }
    public decimal? Valortarifapordia { get; set; }
    public string? Observacao { get; set; }
    public bool? IsFerias { get; set; }
    public bool? IsAvulso { get; set; }
}
