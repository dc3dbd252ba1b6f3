/*
 * Answers read-only queries for employee dependent types: it loads entities through the injected
 * logging repository and converts them to read DTOs with AutoMapper.
 */
using AutoMapper;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using System.Linq.Expressions;

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
    public class FuncionarioDependenteTipoServico : BaseGeraLogServico<FuncionarioDependenteTipo>, IFuncionarioDependenteTipoServico
    {
        /// <summary>
        /// Both dependencies go straight to the base class, which holds the _baseRepositorio and
        /// _mapper used below.
        /// </summary>
        public FuncionarioDependenteTipoServico(IBaseGeraLogRepositorio<FuncionarioDependenteTipo> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper) { }

        public IEnumerable<ReadFuncionarioDependenteTipoDto> GetTodos()
        {
            var listaFuncionarioDependenteTipo = _baseRepositorio.Select();
            // Maps into a List, so the caller receives a materialized collection rather than the
            // repository's own sequence.
            return _mapper.Map<List<ReadFuncionarioDependenteTipoDto>>(listaFuncionarioDependenteTipo);
        }

        public ReadFuncionarioDependenteTipoDto GetById(int idDependenteTipo)
        {
            var funcionarioDependenteTipo = _baseRepositorio.SelectById(idDependenteTipo);
            return _mapper.Map<ReadFuncionarioDependenteTipoDto>(funcionarioDependenteTipo);
        }
    }
}
