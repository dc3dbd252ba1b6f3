/*
 * An employee's personal, document, health and contact data, with navigations to an address and to
 * the current position computed in the database.
 */
using ValriRex.Foco.Backend.Dominio.Views;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Funcionario
{
    public int Idfuncionario { get; set; }
    public string? Nomecompleto { get; set; }
    /// <summary>
    /// Holds a Sexo key, which is text rather than a number.
    /// </summary>
    public string? IdSexo { get; set; }
    public bool? Ativo { get; set; }
    public string? Descformacao { get; set; }
    public string? Pis { get; set; }
    public string? Ctpsserie { get; set; }
    public string? Ctpsuf { get; set; }
    public string? Carteiraidentidade { get; set; }
    public string? Cpf { get; set; }
    public string? Eleitoraltitulo { get; set; }
    public string? Eleitoralzona { get; set; }
    public string? Eleitoralsessao { get; set; }
    public string? Tiposanguinio { get; set; }
    public string? Alergias { get; set; }
    public string? Medicacoes { get; set; }
    public bool? Isplanosaude { get; set; }
    public string? Email { get; set; }
    public string? Telefone { get; set; }
    public bool? Iswhatsapp { get; set; }
    public virtual EnderecoPessoa? EnderecoPessoaNavigation { get; set; }
    /// <summary>
    /// Loaded from FuncionarioPosicaoAtivo by the same Idfuncionario; null when the employee has no
    /// position starting on or before now.
    /// </summary>
    public virtual FuncionarioPosicaoAtivo? FuncionarioPosicaoAtivoNavigation { get; set; }
}
