/*
 * Single read method listing Estado rows for an optional idPais.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IEstadoServico
    {
        IEnumerable<ReadEstadoDto> GetTodos(int? idPais);
    }
}
