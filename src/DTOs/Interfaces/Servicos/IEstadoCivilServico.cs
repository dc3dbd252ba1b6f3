/*
 * Read-only lookup of EstadoCivil rows: a list, or one row by id.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IEstadoCivilServico
    {
        IEnumerable<ReadEstadoCivilDto> GetTodos();

        ReadEstadoCivilDto GetById(int idEstadoCivil);
    }
}
