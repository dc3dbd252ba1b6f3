/*
 * A street address reached from Funcionario; every field is optional text, so no part is required
 * here.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class EnderecoPessoa
{
    public int Idenderecopessoa { get; set; }
    public string? Rua { get; set; }
    public string? Numero { get; set; }
    public string? Complemento { get; set; }
    public string? Bairro { get; set; }
    public string? Cep { get; set; }
    public string? Uf { get; set; }
}
