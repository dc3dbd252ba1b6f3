/*
 * An employee's card record: Idtipocartao, card number, line, daily quantity and fare; the
 * employee link is optional because Idfuncionario is nullable.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Funcionariovaletransporte
{
    public int Idfuncionariovaletransporte { get; set; }
    public int? Idfuncionario { get; set; }
    public int? Idtipocartao { get; set; }
    public string? Numerocartao { get; set; }
    public string? Numerolinha { get; set; }
    public int? Quantidadepordia { get; set; }
    public decimal? Valortarifa { get; set; }
    public virtual Funcionario? IdfuncionarioNavigation { get; set; }
}
