/*
 * Read-only city lookups through the logging base repository, mapped to ReadCidadeDto: a single
 * city by id, or all cities optionally narrowed to a state code.
 */
using AutoMapper;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using ValriRex.Utilitarios.Backend.Funcoes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
    public class CidadeServico : BaseGeraLogServico<Cidade>, ICidadeServico
    {
        public CidadeServico(IBaseGeraLogRepositorio<Cidade> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
        {
        }

        public ReadCidadeDto GetById(int id)
        {
            var entity = _baseRepositorio.SelectById(id);
            return _mapper.Map<ReadCidadeDto>(entity);
        }

        public IEnumerable<ReadCidadeDto> GetTodos(string? uf)
        {
            // A null uf makes the predicate true for every city. Otherwise only cities whose Uf
            // equals it, e.g. "SP", are returned.
            Expression<Func<Cidade, bool>> predicate = cidade => uf == null || cidade.Uf == uf;

            var cidades = _baseRepositorio.Select(predicate);
            return _mapper.Map<List<ReadCidadeDto>>(cidades);
        }
    }
}
