/*
 * One dated position of an employee: salary, company, department and job from Datainicio on;
 * FuncionarioPosicaoAtivo picks the current one.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class FuncionarioPosicao
{
    public int Idfuncionarioposicao { get; set; }
    public int? Idfuncionario { get; set; }
    public decimal? Valorsalario { get; set; }
    public DateTime? Datainicio { get; set; }
    public int? Idemp { get; set; }
    public int? Iddepartamento { get; set; }
    public int? Idcargo { get; set; }
}
