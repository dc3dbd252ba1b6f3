/*
 * Requires a permission to have a filled description of at most 100 characters and an active flag,
 * with a Portuguese message for each failed rule.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores;

public class PermissaoValidador : AbstractValidator<Permissao>
{
    public PermissaoValidador()
    {
        // NotEmpty rejects blank or whitespace-only text, and the 100 limit counts untrimmed
        // characters.
        RuleFor(r => r.Descricao)
            .NotEmpty().WithMessage("O campo 'descrição' deve ser preenchido.").NotNull().WithMessage("O campo 'descrição' deve ser preenchido.")
            .MaximumLength(100).WithMessage("O campo 'descrição' não pode ter mais que 100 caracteres");
        RuleFor(r => r.Ativo)
            .NotNull().WithMessage("O campo 'ativo' deve ser preenchido.");
    }
}
