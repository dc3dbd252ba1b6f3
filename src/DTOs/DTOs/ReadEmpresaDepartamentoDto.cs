namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class ReadEmpresaDepartamentoDto
{
    public int IdEmpDepartamento { get; set; }
    public int IdEmp { get; set; }
    public int IdDepartamento { get; set; }
    public string? NomeEmpresa { get; set; }
    public string? DescricaoDepartamento { get; set; }

    /// <summary>
    /// The navigation paths that this DTO's mapping reads.
    /// </summary>
    public static List<string> GetIncludes { get; } = new() { "IdempNavigation", "IddepartamentoNavigation" };
}
