/*
 * Carries only IsVisualizado, for INotificacaoServico.Update.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class UpdateVisualizadoNotificacaoDto
{
    public bool? IsVisualizado { get; set; }
}
