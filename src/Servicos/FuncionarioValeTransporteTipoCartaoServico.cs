/*
 * Lists, fetches, creates and updates transport-voucher card-type records, mapping each entity to
 * the read DTO through AutoMapper. Reads build expression predicates and pass them to the
 * repository together with the read DTO's includes. Create and update go through the generic
 * Insert and Update inherited from the base service, validated by
 * FuncionarioValeTransporteTipoCartaoValidador. On success, both re-read the saved row with
 * GetById, so the returned DTO carries its included data.
 */
using System.Linq.Expressions;
using AutoMapper;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Filtros;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.Ordenacoes;
using ValriRex.Foco.Backend.Servicos.Validadores;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.Servicos.Servicos;

public class FuncionarioValeTransporteTipoCartaoServico : BaseGeraLogServico<Funcionariovaletransportetipocartao>, IFuncionarioValeTransporteTipoCartaoServico
{
    public FuncionarioValeTransporteTipoCartaoServico(
        IBaseGeraLogRepositorio<Funcionariovaletransportetipocartao> baseRepositorio,
        IMapper mapper) : base(baseRepositorio, mapper)
    {
    }

    public RespostaPaginada<ReadFuncionarioValeTransporteTipoCartaoDto> Get(FuncionarioValeTransporteTipoCartaoFiltro? filtro = null,
        PaginacaoFiltroDto ? paginacaoFiltro = null,
        FuncionarioValeTransporteTipoCartaoOrdenacao? ordenacao = null)
    {
        // A null filter gives a null predicate. Inside a filter, each null field is skipped.
        // Descricao matches as a substring after both sides are uppercased and trimmed, so " vt "
        // matches "Cartão VT Escolar". A row with a null Descricao is excluded once that filter is
        // set.
        Expression<Func<Funcionariovaletransportetipocartao, bool>>? predicate = filtro == null ? null
            : tipoCartaoEntity => (filtro.IdTipoCartao == null || tipoCartaoEntity.Idtipocartao == filtro.IdTipoCartao) &&
                       (filtro.Descricao == null || (tipoCartaoEntity.Descricao != null && tipoCartaoEntity.Descricao.ToUpper().Trim().Contains(filtro.Descricao.ToUpper().Trim()))) &&
                       (filtro.Ativo == null || tipoCartaoEntity.Ativo == filtro.Ativo);
        
        // Without a pagination filter, no paging object reaches the repository, and the response
        // reports page and page size as 0.
        var paginacao = paginacaoFiltro == null ? null : new PaginacaoFiltro(paginacaoFiltro.Pagina, paginacaoFiltro.TamanhoPagina);
        var totalItens = 0;
        
        // totalItens goes by ref so the repository can report the item count alongside the
        // returned rows. A missing ordering passes null.
        var readData = _baseRepositorio.Select(ref totalItens, predicate, ordenacao?.GetOrdenacao(), 
            ReadFuncionarioValeTransporteTipoCartaoDto.GetIncludes, paginacao);
        
        return new RespostaPaginada<ReadFuncionarioValeTransporteTipoCartaoDto>(
            totalItens,
            paginacaoFiltro?.Pagina ?? 0,
            paginacaoFiltro?.TamanhoPagina ?? 0,
            _mapper.Map<List<ReadFuncionarioValeTransporteTipoCartaoDto>>(readData));
    }
    
    public ReadFuncionarioValeTransporteTipoCartaoDto? GetById(int id)
    {
        // Matches on Idtipocartao, the key used by Insert and Update to reload the saved record.
        Expression<Func<Funcionariovaletransportetipocartao, bool>> predicate = funcionarioValeTransporteTipoCartao => funcionarioValeTransporteTipoCartao.Idtipocartao == id;
        
        // The DTO includes are applied so mapped related data is loaded in this one query.
        var readData = _baseRepositorio.SelectFirst(predicate, ReadFuncionarioValeTransporteTipoCartaoDto.GetIncludes);

        return _mapper.Map<ReadFuncionarioValeTransporteTipoCartaoDto>(readData);
    }
    
    public Result<ReadFuncionarioValeTransporteTipoCartaoDto> Insert(CreateFuncionarioValeTransporteTipoCartaoDto createTipoCartaoDto, int? idUsuario)
    {
        var result = Insert<CreateFuncionarioValeTransporteTipoCartaoDto, FuncionarioValeTransporteTipoCartaoValidador>(createTipoCartaoDto, idUsuario);
        var createEntity = (Funcionariovaletransportetipocartao?)result.Value;
        
        // Success alone is not enough; a null Value also falls through to the typed failure below.
        if (result.IsSucesso && createEntity is not null)
        {
            // Reloading by the new id returns the record with its includes rather than the bare
            // inserted entity.
            var tipoCartao = this.GetById(createEntity.Idtipocartao);

            return Result<ReadFuncionarioValeTransporteTipoCartaoDto>.Ok(_mapper.Map<ReadFuncionarioValeTransporteTipoCartaoDto>(tipoCartao));
        }

        // Converts the untyped base result so the caller receives the same outcome typed to the
        // read DTO.
        return Result<ReadFuncionarioValeTransporteTipoCartaoDto>.ResultTipado(result);
    }
    
    public Result<ReadFuncionarioValeTransporteTipoCartaoDto> Update(int id, UpdateFuncionarioValeTransporteTipoCartaoDto updateTipoCartaoDto, int? idUsuario)
    {
        Expression<Func<Funcionariovaletransportetipocartao, bool>> predicate = funcionarioValeTransporteTipoCartao => funcionarioValeTransporteTipoCartao.Idtipocartao == id;
    
        // The current entity is loaded with includes before the base Update applies the DTO to it.
        var entity = _baseRepositorio.SelectFirst(predicate, ReadFuncionarioValeTransporteTipoCartaoDto.GetIncludes);

        var result = Update<UpdateFuncionarioValeTransporteTipoCartaoDto, FuncionarioValeTransporteTipoCartaoValidador>(updateTipoCartaoDto, entity, id, idUsuario);
        var updateEntity = (Funcionariovaletransportetipocartao?)result.Value;

        if (result.IsSucesso && updateEntity is not null)
        {
            // Reloads after saving so the response reflects the stored state and its related data.
            var tipoCartao = this.GetById(updateEntity.Idtipocartao);

            return Result<ReadFuncionarioValeTransporteTipoCartaoDto>.Ok(_mapper.Map<ReadFuncionarioValeTransporteTipoCartaoDto>(tipoCartao));
        }

        return Result<ReadFuncionarioValeTransporteTipoCartaoDto>.ResultTipado(result);
    }
}
