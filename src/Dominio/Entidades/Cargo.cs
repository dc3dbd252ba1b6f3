/*
 * A job title; Empresacargos lists the EmpresaCargo rows that pair it with companies.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Cargo
{
    public int Idcargo { get; set; }
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
    public virtual ICollection<EmpresaCargo> Empresacargos { get; set; } = new List<EmpresaCargo>();
}
