/*
 * Declares FluentValidation rules for a Cargo: a trimmed description of 1 to 50 characters and a
 * non-null Ativo.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores;

public class CargoValidador : AbstractValidator<Cargo>
{
    public CargoValidador()
    {
        // Length is counted after Trim, so "   " fails.
        RuleFor(c => c.Descricao).NotNull().WithMessage("O campo 'DescCargo' não pode ser nulo")
            .Must(t => t?.Trim().Length > 0 && t?.Trim().Length <= 50)
            .WithMessage("O campo 'DescCargo' não atende a condição: De 1 a 50 caracteres");

        RuleFor(c => c.Ativo).NotNull().WithMessage("O campo 'Ativo' não pode ser nulo");
    }
}
