/*
 * Read shape returned by INotificacaoServico, carrying the notification fields together with the
 * description of its type.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class ReadNotificacaoDto
{
    public int IdNotificacao { get; set; }
    public int? IdTipoNotificacao { get; set; }
    public int? IdUsuario { get; set; }
    public DateTime? Data { get; set; }
    public string? Descricao { get; set; }
    public bool? IsVisualizado { get; set; }
    /// <summary>
    /// Unlike the other fields, this one and IdNotificacao have no counterpart in
    /// CreateNotificacaoDto.
    /// </summary>
    public string? DescricaoTipoNotificacao { get; set; }

    /// <summary>
    /// The navigation paths that this DTO's mapping reads.
    /// </summary>
    public static List<string> GetIncludes { get; } = new() { "IdTipoNotificacaoNavigation" };
}
