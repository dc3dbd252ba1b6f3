/*
 * Same shape as IBaseGeraLogServico without the id and user-id parameters. Its validators are
 * likewise bound to the entity type.
 */
using FluentValidation;
using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.DTOs.Interfaces.Servicos
{
    public interface IBaseServico<TEntity>
        where TEntity : class
    {
        Result Insert<TInputDto, TValidator>(TInputDto inputModel)
            where TInputDto : class
            where TValidator : AbstractValidator<TEntity>;

        Result Update<TInputDto, TValidator>(TInputDto inputDto, TEntity entity)
            where TInputDto : class
            where TValidator : AbstractValidator<TEntity>;

        void Delete(TEntity entity);
    }
}
