/*
 * Vacation period of an employee; it has no key of its own.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class ReadFuncionarioFeriasDto
{
    public int? IdFuncionario { get; set; }
    public DateTime? DataInicio { get; set; }
    public DateTime? DataFim { get; set; }
}
