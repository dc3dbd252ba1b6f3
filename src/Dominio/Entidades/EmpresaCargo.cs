/*
 * Pairs a company with a job title and an optional starting salary; both foreign keys are
 * required.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class EmpresaCargo
{
    public int Idempcargo { get; set; }
    public int Idemp { get; set; }
    public int Idcargo { get; set; }
    public decimal? Salarioinicial { get; set; }
    public virtual Empresa? IdempNavigation { get; set; }
    public virtual Cargo? IdcargoNavigation { get; set; }
}
