/*
 * Exposes marital-status records for reading. GetTodos maps every row that the parameterless
 * Select returns, and GetById maps the single entity fetched for a key. Both methods use the
 * repository and mapper that the constructor passes to the base class.
 */
using AutoMapper;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;

namespace ValriRex.Foco.Backend.Servicos.Servicos;
public class EstadoCivilServico : BaseGeraLogServico<EstadoCivil>, IEstadoCivilServico
{
    public EstadoCivilServico(IBaseGeraLogRepositorio<EstadoCivil> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
    {
    }

    public IEnumerable<ReadEstadoCivilDto> GetTodos()
    {
        // No predicate is passed, so the list holds every row this Select overload yields, in its
        // order.
        IList<EstadoCivil> lstEstadoCivil = _baseRepositorio.Select();
        return _mapper.Map<List<ReadEstadoCivilDto>>(lstEstadoCivil);
    }

    /// <summary>
    /// An unknown id is not checked here before mapping.
    /// </summary>
    public ReadEstadoCivilDto GetById(int idEstadoCivil)
    {
        EstadoCivil estadoCivil = _baseRepositorio.SelectById(idEstadoCivil);
        return _mapper.Map<ReadEstadoCivilDto>(estadoCivil);
    }
}
