/*
 * Declares FluentValidation rules for a Departamento, visible only inside its assembly: a trimmed
 * description of 1 to 50 characters and a non-null Ativo.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores;

internal class DepartamentoValidador : AbstractValidator<Departamento>
{
    public DepartamentoValidador()
    {
        // For null, null?.Trim().Length is null, so the Must check also fails.
        RuleFor(c => c.Descricao).NotNull().WithMessage("O campo 'DescDepartamento' não pode ser nulo")
            .Must(t => t?.Trim().Length > 0 && t?.Trim().Length <= 50)
            .WithMessage("O campo 'DescDepartamento' não atende a condição: De 1 a 50 caracteres");

        RuleFor(c => c.Ativo).NotNull().WithMessage("O campo 'Ativo' não pode ser nulo");
    }
}
