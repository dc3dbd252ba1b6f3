/*
 * Read-only lookup: a list with no arguments, or one row by id.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IEscolaridadeServico
    {
        IEnumerable<ReadEscolaridadeDto> Get();

        ReadEscolaridadeDto GetById(int id);
    }
}
