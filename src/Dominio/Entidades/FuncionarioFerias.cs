/*
 * A vacation period of an employee, with start, end and return dates; IdFuncionarioNavigation
 * loads the employee by the optional IdFuncionario.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class FuncionarioFerias
{
    public int IdFuncionarioFerias { get; set; }
    public int? IdFuncionario { get; set; }
    public DateTime? DataInicio { get; set; }
    public DateTime? DataFim { get; set; }
    public DateTime? DataRetorno { get; set; }
    public bool? Is13Ferias { get; set; }
    public virtual Funcionario? IdFuncionarioNavigation { get; set; }
}
