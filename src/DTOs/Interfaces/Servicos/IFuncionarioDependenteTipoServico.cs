/*
 * Read-only lookup of dependent types: a list, or one row by id.
 */
using ValriRex.Foco.Backend.DTOs.DTOs;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IFuncionarioDependenteTipoServico
    {
        IEnumerable<ReadFuncionarioDependenteTipoDto> GetTodos();

        ReadFuncionarioDependenteTipoDto GetById(int idDependenteTipo);
    }
}
