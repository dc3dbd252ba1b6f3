/*
 * Read-only country lookups: either one country by id or every country, each mapped to
 * ReadPaisDto.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using AutoMapper;

namespace ValriRex.Foco.Backend.Servicos.Servicos;

public class PaisServico : BaseGeraLogServico<Pais>, IPaisServico
{
	public PaisServico(IBaseGeraLogRepositorio<Pais> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
	{
	}

	public ReadPaisDto GetById(int id)
	{
		var pais = _baseRepositorio.SelectById(id);

		return _mapper.Map<ReadPaisDto>(pais);
	}

	public IEnumerable<ReadPaisDto> GetTodos()
	{
		// Called without filter, ordering or paging, so every country is loaded.
		var paises = _baseRepositorio.Select();

		return _mapper.Map<List<ReadPaisDto>>(paises);
	}
}
