/*
 * A kind of dependent, referenced by FuncionarioDependente.Iddependentetipo.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class FuncionarioDependenteTipo
{
    public int Iddependentetipo { get; set; }
    public string? Descricao { get; set; }
}
