/*
 * Single read method that lists Sexo rows.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface ISexoServico
    {
        IEnumerable<ReadSexoDto> GetTodos();
    }
}
