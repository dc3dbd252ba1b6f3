/*
 * A department; Empresadepartamentos lists the EmpresaDepartamento rows that link it to companies
 * through Iddepartamento.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Departamento
{
    public int Iddepartamento { get; set; }
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
    public virtual ICollection<EmpresaDepartamento> Empresadepartamentos { get; set; } = new List<EmpresaDepartamento>();
}
