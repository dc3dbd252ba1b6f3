/*
 * Input linking an IdPerfil to an IdPermissao; both ids are nullable.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class CreateUsuarioPerfilPermissaoDto
{
    public int? IdPerfil { get; set; }
    public int? IdPermissao { get; set; }
}
