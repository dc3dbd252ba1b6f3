/*
 * Serves schooling-level records as read DTOs. Each method reads Escolaridade entities through the
 * repository that the constructor hands to the base class, then maps them with AutoMapper, and
 * adds no filtering or checks of its own.
 */
using AutoMapper;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;

namespace ValriRex.Foco.Backend.Servicos.Servicos;
public class EscolaridadeServico : BaseGeraLogServico<Escolaridade>, IEscolaridadeServico
{
    public EscolaridadeServico(IBaseGeraLogRepositorio<Escolaridade> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
    {
    }

    public IEnumerable<ReadEscolaridadeDto> Get()
    {
        IList<Escolaridade> lstEscolaridades = _baseRepositorio.Select();
        return _mapper.Map<List<ReadEscolaridadeDto>>(lstEscolaridades);
    }

    public ReadEscolaridadeDto GetById(int id)
    {
        Escolaridade escolaridade = _baseRepositorio.SelectById(id);
        // Whatever SelectById returns for this id goes straight to the mapper, so the result
        // depends on that repository and on the mapping profile.
        return _mapper.Map<ReadEscolaridadeDto>(escolaridade);
    }
}
