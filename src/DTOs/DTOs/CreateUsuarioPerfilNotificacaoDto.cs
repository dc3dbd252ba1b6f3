/*
 * Input linking an IdPerfil to an IdTipoNotificacao; both ids are nullable.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class CreateUsuarioPerfilNotificacaoDto
{
    public int? IdPerfil { get; set; }
    public int? IdTipoNotificacao { get; set; }
}
