/*
 * An employee's trial period: a start, two limit dates and the IsEfetivado flag, all optional.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class FuncionarioExperiencia
{
    public int? IdFuncionario { get; set; }
    public DateTime? DataInicio { get; set; }
    public DateTime? DataLimite01 { get; set; }
    public DateTime? DataLimite02 { get; set; }
    public bool? IsEfetivado { get; set; }
}
