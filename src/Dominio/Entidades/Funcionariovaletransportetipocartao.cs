/*
 * A card type with description and active flag, keyed by Idtipocartao.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Funcionariovaletransportetipocartao
{
    public int Idtipocartao { get; set; }
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
}
