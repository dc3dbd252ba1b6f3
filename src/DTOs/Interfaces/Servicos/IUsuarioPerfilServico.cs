/*
 * Single lookup of a user profile by id; the result may be null.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IUsuarioPerfilServico
    {
        ReadUsuarioPerfilDto? GetById(int idPerfil);
    }
}
