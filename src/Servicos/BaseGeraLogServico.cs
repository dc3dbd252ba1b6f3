/*
 * Generic create, update and delete for entities whose repository records the acting user id and,
 * on update, the entity's prior state. Insert and Update map an input DTO onto the entity with
 * AutoMapper and validate it with a FluentValidation validator built for each call. They reach the
 * repository only when validation succeeds. Delete goes straight to the repository.
 */
using AutoMapper;
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using ValriRex.Utilitarios.Backend.Funcoes;
using ValriRex.Utilitarios.Backend.Modelos;
using System;
using System.Linq;

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
    public abstract class BaseGeraLogServico<TEntity> : IBaseGeraLogServico<TEntity>
        where TEntity : class
    {
        protected readonly IBaseGeraLogRepositorio<TEntity> _baseRepositorio;
        protected readonly IMapper _mapper;

        public BaseGeraLogServico(IBaseGeraLogRepositorio<TEntity> baseRepositorio, IMapper mapper)
        {
            _baseRepositorio = baseRepositorio;
            _mapper = mapper;
        }

        /// <summary>
        /// TValidator is built with Activator.CreateInstance, so it needs a public parameterless
        /// constructor. On success the result's Value is set to the inserted entity, which lets
        /// callers read keys the repository assigned, as CargoServico does with Idcargo.
        /// </summary>
        public Result Insert<TInputDto, TValidator>(TInputDto inputModel, int? idUsuario)
            where TInputDto : class
            where TValidator : AbstractValidator<TEntity>
        {
            TEntity entity = _mapper.Map<TEntity>(inputModel);
            Result result = Validate(entity, Activator.CreateInstance<TValidator>());
            if (entity != null && result.IsSucesso)
            {
                _baseRepositorio.Insert(entity, idUsuario);
                result.Value = entity;
            }

            return result;
        }

        public Result Update<TInputDto, TValidator>(TInputDto inputDto, TEntity entity, int id, int? idUsuario)
            where TInputDto : class
            where TValidator : AbstractValidator<TEntity>
        {
            // The copy must be taken before the mapping on the next line changes entity, because
            // the repository receives both the before and after states.
            TEntity entityAntes = new ClonadorObjeto().ClonarObjeto(entity);
            _mapper.Map(inputDto, entity);
            Result result = Validate(entity, Activator.CreateInstance<TValidator>());
            if (entity != null && result.IsSucesso)
            {
                _baseRepositorio.Update(entity, entityAntes, id, idUsuario);
            }

            return result;
        }

        public void Delete(TEntity entity, int? idUsuario)
        {
            _baseRepositorio.Delete(entity, idUsuario);
        }

        /// <summary>
        /// Protected so subclasses can reuse it. A null entity gives a not-found failure whose code
        /// ends with the entity type name, e.g. "EntidadeNaoEncontrada.Cargo".
        /// </summary>
        protected Result Validate(TEntity entity, AbstractValidator<TEntity> validator)
        {
            if (entity == null)
            {
                return Result.Falha("EntidadeNaoEncontrada." + typeof(TEntity).Name, "A entidade não foi encontrada.");
            }

            var result = validator.Validate(entity);
            if (result != null)
            {
                if (!result.IsValid)
                {
                    // Each validation error becomes one RespostaErro with code "Alerta", the
                    // error's message, and the failing property name as Target.
                    return Result.Falha(result.Errors.Select(erro => new RespostaErro
                    {
                        Code = "Alerta",
                        Message = erro.ErrorMessage,
                        Target = erro.PropertyName
                    }).ToList());
                }
            }
            else
            {
                // A null ValidationResult is thrown as an exception rather than returned as a
                // failed Result.
                throw Excecao.LancarExceptionCustomizada("Não foi possível validar a entidade " + typeof(TEntity).Name);
            }

            return Result.Ok(entity);
        }
    }
}
