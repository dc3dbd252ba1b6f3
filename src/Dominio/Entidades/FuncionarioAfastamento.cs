/*
 * A leave period for an employee, with optional dates, description and Cid text.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class FuncionarioAfastamento
{
    public int? IdFuncionario { get; set; }
    public DateTime? DataInicio { get; set; }
    public DateTime? DataFim { get; set; }
    public string? Descricao { get; set; }
    public string? Cid { get; set; }
}
