/*
 * Generic create, update and delete for entities whose repository takes no user id and gets no
 * prior state. Insert and Update map an input DTO with AutoMapper and validate with a
 * FluentValidation validator created for each call through Activator.CreateInstance. They call the
 * repository only when validation succeeds, and Delete passes straight through.
 */
using AutoMapper;
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Foco.Backend.DTOs.Interfaces.Servicos;
using ValriRex.Utilitarios.Backend.Funcoes;
using ValriRex.Utilitarios.Backend.Modelos;
using System;
using System.Linq;

namespace ValriRex.Foco.Backend.Servicos.Servicos
{
    public abstract class BaseServico<TEntity> : IBaseServico<TEntity>
        where TEntity : class
    {
        protected readonly IBaseRepositorio<TEntity> _baseRepositorio;
        protected readonly IMapper _mapper;

        public BaseServico(IBaseRepositorio<TEntity> baseRepositorio, IMapper mapper)
        {
            _baseRepositorio = baseRepositorio;
            _mapper = mapper;
        }

        /// <summary>
        /// On success Value holds the inserted entity, so callers can read keys the repository
        /// assigned.
        /// </summary>
        public Result Insert<TInputDto, TValidator>(TInputDto inputModel)
            where TInputDto : class
            where TValidator : AbstractValidator<TEntity>
        {
            TEntity entity = _mapper.Map<TEntity>(inputModel);
            Result result = Validate(entity, Activator.CreateInstance<TValidator>());
            if (entity != null && result.IsSucesso)
            {
                _baseRepositorio.Insert(entity);
                result.Value = entity;
            }

            return result;
        }

        /// <summary>
        /// The mapping changes entity in place before validation, so a failed validation leaves the
        /// caller's instance already changed even though the repository is not called.
        /// </summary>
        public Result Update<TInputDto, TValidator>(TInputDto inputDto, TEntity entity)
            where TInputDto : class
            where TValidator : AbstractValidator<TEntity>
        {
            _mapper.Map(inputDto, entity);
            Result result = Validate(entity, Activator.CreateInstance<TValidator>());
            if (entity != null && result.IsSucesso)
            {
                _baseRepositorio.Update(entity);
            }

            return result;
        }

        public void Delete(TEntity entity)
        {
            _baseRepositorio.Delete(entity);
        }

        /// <summary>
        /// Private here, so subclasses cannot call it. A null entity gives the
        /// "EntidadeNaoEncontrada.&lt;TypeName&gt;" failure, and a null ValidationResult throws.
        /// </summary>
        private Result Validate(TEntity entity, AbstractValidator<TEntity> validator)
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
                    // Unlike the logging base, each error code embeds the property name, e.g.
                    // "CampoInvalido.Descricao", and Target is left unset.
                    return Result.Falha(result.Errors.Select(erro => new RespostaErro
                    {
                        Code = "CampoInvalido." + erro.PropertyName,
                        Message = erro.ErrorMessage
                    }).ToList());
                }
            }
            else
            {
                throw Excecao.LancarExceptionCustomizada("Não foi possível validar a entidade " + typeof(TEntity).Name);
            }

            return Result.Ok(entity);
        }
    }
}
