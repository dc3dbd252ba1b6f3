namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class ReadEmpresaDto
{
    public int IdEmp { get; set; }
    public string? Nome { get; set; }
    public bool? Ativo { get; set; }

    /// <summary>
    /// The navigation paths that this DTO's mapping reads.
    /// </summary>
    public static List<string> GetIncludes { get; } = new();
}
