/*
 * Lists states as read DTOs, optionally narrowed to one country, by filtering through the
 * repository and mapping the matches with AutoMapper.
 */
using AutoMapper;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;

namespace ValriRex.Foco.Backend.Servicos.Servicos;
public class EstadoServico : BaseGeraLogServico<Estado>, IEstadoServico
{
    public EstadoServico(IBaseGeraLogRepositorio<Estado> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
    {
    }

    public IEnumerable<ReadEstadoDto> GetTodos(int? idPais)
    {
        // When idPais is null the predicate is true for every state, so all rows are returned;
        // with idPais 3 only states whose Idpais equals 3 pass.
        IList<Estado> lstEstados = _baseRepositorio.Select(estado => idPais == null || estado.Idpais == idPais);
        return _mapper.Map<List<ReadEstadoDto>>(lstEstados);
    }
}
