/*
 * A dependent of an employee; every field is optional except Datanascimento, a non-nullable
 * DateTime that defaults to DateTime.MinValue when unset.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class FuncionarioDependente
{
    public int? Idfuncionario { get; set; }
    public string? Nomecompleto { get; set; }
    public int? Iddependentetipo { get; set; }
    public string? Carteiraidentidade { get; set; }
    public string? Cpf { get; set; }
    public string? IdSexo { get; set; }
    public bool? Ativo { get; set; }
    public DateTime Datanascimento { get; set; }
}
