/*
 * Pairs a company with a department; both keys are required, and the navigations load the linked
 * rows.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class EmpresaDepartamento
{
    public int Idempdepartamento { get; set; }
    public int Idemp { get; set; }
    public int Iddepartamento { get; set; }
    public virtual Empresa? IdempNavigation { get; set; }
    public virtual Departamento? IddepartamentoNavigation { get; set; }
}
