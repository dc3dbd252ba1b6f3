/*
 * Registers AutoMapper maps that turn entities into read DTOs and turn create or update DTOs into
 * entities. Most maps rely on matching member names; where a read DTO shows a name or description
 * from a related row, ForMember pulls it through the entity's navigation. Creating a recharge goes
 * through an intermediate _ListaItem type, whose map adds the items and the creation time.
 */
using AutoMapper;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.DTOs.DTOs;

namespace ValriRex.Foco.Backend.Servicos.Mapeamentos;

/// <summary>
/// The maps between the entities and the DTOs; members whose names differ only in case map by
/// themselves.
/// </summary>
public class MapeamentoProfile : Profile
{
    public MapeamentoProfile()
    {
        CreateMap<Cargo, ReadCargoDto>();
        CreateMap<CreateCargoDto, Cargo>();
        // Mapping an update DTO onto an entity read through the tracked repository, then calling
        // Update, saves the copied values without attaching the entity again.
        CreateMap<UpdateCargoDto, Cargo>();

        CreateMap<Departamento, ReadDepartamentoDto>();
        CreateMap<CreateDepartamentoDto, Departamento>();
        CreateMap<UpdateDepartamentoDto, Departamento>();

        CreateMap<Empresa, ReadEmpresaDto>();
        CreateMap<CreateEmpresaDto, Empresa>();
        CreateMap<UpdateEmpresaDto, Empresa>();

        // The names come from the navigations, so the entity must be read with them loaded, for
        // example by naming IdempNavigation and IdcargoNavigation in includes, for NomeEmpresa and
        // DescricaoCargo to be filled.
        CreateMap<EmpresaCargo, ReadEmpresaCargoDto>()
            .ForMember(dto => dto.NomeEmpresa, opcao => opcao.MapFrom(entidade => entidade.IdempNavigation!.Nome))
            .ForMember(dto => dto.DescricaoCargo, opcao => opcao.MapFrom(entidade => entidade.IdcargoNavigation!.Descricao));
        CreateMap<CreateEmpresaCargoDto, EmpresaCargo>();
        CreateMap<UpdateEmpresaCargoDto, EmpresaCargo>();

        // Same pattern: the company name and department description come from the two navigations.
        CreateMap<EmpresaDepartamento, ReadEmpresaDepartamentoDto>()
            .ForMember(dto => dto.NomeEmpresa, opcao => opcao.MapFrom(entidade => entidade.IdempNavigation!.Nome))
            .ForMember(dto => dto.DescricaoDepartamento, opcao => opcao.MapFrom(entidade => entidade.IddepartamentoNavigation!.Descricao));
        CreateMap<CreateEmpresaDepartamentoDto, EmpresaDepartamento>();

        // Read-only maps for lookup rows; each copies members with matching names.
        CreateMap<Cidade, ReadCidadeDto>();
        CreateMap<Estado, ReadEstadoDto>();
        CreateMap<Pais, ReadPaisDto>();
        CreateMap<Sexo, ReadSexoDto>();
        CreateMap<Escolaridade, ReadEscolaridadeDto>();
        CreateMap<EstadoCivil, ReadEstadoCivilDto>();
        CreateMap<FuncionarioDependenteTipo, ReadFuncionarioDependenteTipoDto>();
        CreateMap<NotificacaoTipo, ReadNotificacaoTipoDto>();
        CreateMap<UsuarioPerfil, ReadUsuarioPerfilDto>();
        CreateMap<FuncionarioFerias, ReadFuncionarioFeriasDto>();

        CreateMap<Funcionariovaletransportetipocartao, ReadFuncionarioValeTransporteTipoCartaoDto>();
        CreateMap<CreateFuncionarioValeTransporteTipoCartaoDto, Funcionariovaletransportetipocartao>();
        CreateMap<UpdateFuncionarioValeTransporteTipoCartaoDto, Funcionariovaletransportetipocartao>();

        // DescricaoTipoNotificacao needs IdTipoNotificacaoNavigation loaded.
        CreateMap<Notificacao, ReadNotificacaoDto>()
            .ForMember(dto => dto.DescricaoTipoNotificacao, opcao => opcao.MapFrom(entidade => entidade.IdTipoNotificacaoNavigation!.Descricao));
        CreateMap<CreateNotificacaoDto, Notificacao>();
        CreateMap<UpdateVisualizadoNotificacaoDto, Notificacao>();

        CreateMap<Permissao, ReadPermissaoDto>();
        CreateMap<CreatePermissaoDto, Permissao>();
        CreateMap<UpdatePermissaoDto, Permissao>();

        // Both descriptions come from navigations that the read must load.
        CreateMap<UsuarioPerfilPermissao, ReadUsuarioPerfilPermissaoDto>()
            .ForMember(dto => dto.DescricaoPerfil, opcao => opcao.MapFrom(entidade => entidade.IdperfilNavigation!.Descricao))
            .ForMember(dto => dto.DescricaoPermissao, opcao => opcao.MapFrom(entidade => entidade.IdpermissaoNavigation!.Descricao));
        CreateMap<CreateUsuarioPerfilPermissaoDto, UsuarioPerfilPermissao>();
        CreateMap<UpdateUsuarioPerfilPermissaoDto, UsuarioPerfilPermissao>();

        // Both descriptions come from navigations that the read must load.
        CreateMap<UsuarioPerfilNotificacao, ReadUsuarioPerfilNotificacaoDto>()
            .ForMember(dto => dto.DescricaoPerfil, opcao => opcao.MapFrom(entidade => entidade.IdPerfilNavigation!.Descricao))
            .ForMember(dto => dto.DescricaoTipoNotificacao, opcao => opcao.MapFrom(entidade => entidade.IdTipoNotificacaoNavigation!.Descricao));
        CreateMap<CreateUsuarioPerfilNotificacaoDto, UsuarioPerfilNotificacao>();

        // NomeEmpresa comes from the company navigation, and the item list from
        // Recargavaletransporteitems, which stays an empty list unless the read loads it.
        CreateMap<Recargavaletransporte, ReadRecargaValeTransporteDto>()
            .ForMember(dto => dto.NomeEmpresa, opcao => opcao.MapFrom(entidade => entidade.IdempNavigation!.Nome))
            .ForMember(dto => dto.ListaRecargaValeTransporteItem, opcao => opcao.MapFrom(entidade => entidade.Recargavaletransporteitems));
        // ReverseMap adds the DTO-to-entity direction, which the collection map below uses for
        // each item.
        CreateMap<Recargavaletransporteitem, CreateRecargaValeTransporteItemDto>().ReverseMap();
        // With the next map, a CreateRecargaValeTransporteDto reaches Recargavaletransporte in two
        // steps, by way of the _ListaItem type.
        CreateMap<CreateRecargaValeTransporteDto, CreateRecargaValeTransporteDto_ListaItem>();
        // The creation date is set on the way in; the validator calls it automatic.
        CreateMap<CreateRecargaValeTransporteDto_ListaItem, Recargavaletransporte>()
            .ForMember(entidade => entidade.Datacriacao, opcao => opcao.MapFrom(_ => DateTime.Now))
            .ForMember(entidade => entidade.Recargavaletransporteitems, opcao => opcao.MapFrom(dto => dto.ListaRecargaValeTransporteItem));
        CreateMap<UpdateRecargaValeTransporteDto, Recargavaletransporte>();
        CreateMap<UpdateRecargaValeTransporteDto_Ativo, Recargavaletransporte>();
    }
}
