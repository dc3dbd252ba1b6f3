namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class ReadUsuarioPerfilPermissaoDto
{
    public int IdUsuarioPerfilPermissao { get; set; }
    public int? IdPerfil { get; set; }
    public int? IdPermissao { get; set; }
    public string? DescricaoPerfil { get; set; }
    public string? DescricaoPermissao { get; set; }

    /// <summary>
    /// The navigation paths that this DTO's mapping reads.
    /// </summary>
    public static List<string> GetIncludes { get; } = new() { "IdperfilNavigation", "IdpermissaoNavigation" };
}
