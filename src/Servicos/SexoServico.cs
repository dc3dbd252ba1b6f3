/*
 * Exposes the full list of Sexo records as ReadSexoDto objects, reading through the shared logging
 * repository and converting with AutoMapper.
 */
using AutoMapper;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
    public class SexoServico : BaseGeraLogServico<Sexo>, ISexoServico
    {
        public SexoServico(IBaseGeraLogRepositorio<Sexo> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
        {
        }

        public IEnumerable<ReadSexoDto> GetTodos()
        {
            // Only the includes argument is given, and it is null, so the full result of the
            // repository's Select is mapped.
            IList<Sexo> sexos = _baseRepositorio.Select(includes: null);
            return _mapper.Map<List<ReadSexoDto>>(sexos);
        }
    }
}
