/*
 * FluentValidation rules for UsuarioPerfil: Descricao is required and at most 100 characters, and
 * the Ativo flag is required.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;
using System;

namespace ValriRex.Foco.Backend.Servicos.Validadores
{
    public class UsuarioPerfilValidador : AbstractValidator<UsuarioPerfil>
    {
        public UsuarioPerfilValidador()
        {
            // Length is checked after trimming, so 100 letters with surrounding spaces still pass.
            // For null the Must expression compares null with 100, which is false, so it fails as
            // well.
            RuleFor(r => r.Descricao)
                .NotEmpty().WithMessage("O campo 'Descrição' deve ser preenchido")
                .NotNull().WithMessage("O campo 'Descrição' deve ser preenchido")
                .Must(t => t?.Trim().Length <= 100).WithMessage("O campo 'Descrição' não pode ter mais que 100 caracteres");

            RuleFor(r => r.Ativo)
                .NotNull().WithMessage("O campo 'Ativo' deve ser preenchido.");
        }
    }
}
