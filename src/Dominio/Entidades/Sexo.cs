/*
 * A lookup row keyed by the text IdSexo, which Funcionario references.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Sexo
{
    public string IdSexo { get; set; } = null!;
    public string? Descricao { get; set; }
}
