/*
 * Input for INotificacaoServico.Insert; every field is nullable, including the user id and the
 * IsVisualizado flag.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class CreateNotificacaoDto
{
    public int? IdTipoNotificacao { get; set; }
    public int? IdUsuario { get; set; }
    public DateTime? Data { get; set; }
    public string? Descricao { get; set; }
    public bool? IsVisualizado { get; set; }
}
