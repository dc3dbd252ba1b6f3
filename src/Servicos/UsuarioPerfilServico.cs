/*
 * Reads one user profile by id through the base service's repository and maps it to its read DTO.
 */
using AutoMapper;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;

namespace ValriRex.Foco.Backend.Servicos.Servicos;

public class UsuarioPerfilServico : BaseGeraLogServico<UsuarioPerfil>, IUsuarioPerfilServico
{
	public UsuarioPerfilServico(IBaseGeraLogRepositorio<UsuarioPerfil> baseRepositorio, IMapper mapper) : base(baseRepositorio, mapper)
	{
	}

	/// <summary>
	/// Looks the profile up by key. The nullable DTO type lets a missing row map through as null.
	/// </summary>
	public ReadUsuarioPerfilDto? GetById(int idPerfil)
	{
		// An unknown id gives null.
		var usuarioPerfil = _baseRepositorio.SelectById(idPerfil);

		return _mapper.Map<ReadUsuarioPerfilDto?>(usuarioPerfil);
	}
}
