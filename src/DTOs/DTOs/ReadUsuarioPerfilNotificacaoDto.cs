namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class ReadUsuarioPerfilNotificacaoDto
{
    public int IdPerfilNotificacao { get; set; }
    public int? IdPerfil { get; set; }
    public int? IdTipoNotificacao { get; set; }
    public string? DescricaoPerfil { get; set; }
    public string? DescricaoTipoNotificacao { get; set; }

    /// <summary>
    /// The navigation paths that this DTO's mapping reads.
    /// </summary>
    public static List<string> GetIncludes { get; } = new() { "IdPerfilNavigation", "IdTipoNotificacaoNavigation" };
}
