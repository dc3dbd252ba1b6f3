namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class ReadCargoDto
{
    public int IdCargo { get; set; }
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }

    /// <summary>
    /// The navigation paths that this DTO's mapping reads.
    /// </summary>
    public static List<string> GetIncludes { get; } = new();
}
