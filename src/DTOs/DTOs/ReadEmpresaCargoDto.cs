namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class ReadEmpresaCargoDto
{
    public int IdEmpCargo { get; set; }
    public int IdEmp { get; set; }
    public int IdCargo { get; set; }
    public decimal? SalarioInicial { get; set; }
    public string? NomeEmpresa { get; set; }
    public string? DescricaoCargo { get; set; }

    /// <summary>
    /// The navigation paths that this DTO's mapping reads.
    /// </summary>
    public static List<string> GetIncludes { get; } = new() { "IdempNavigation", "IdcargoNavigation" };
}
