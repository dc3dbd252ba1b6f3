/*
 * New IdPerfil and IdPermissao values for an existing profile–permission link.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class UpdateUsuarioPerfilPermissaoDto
{
    public int? IdPerfil { get; set; }
    public int? IdPermissao { get; set; }
}
