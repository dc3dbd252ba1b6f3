/*
 * Declares FluentValidation rules for an employee leave record: the employee, start date and end
 * date are required, the end may not precede the start, and the description and CID have length
 * limits.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores;

public class FuncionarioAfastamentoValidador : AbstractValidator<FuncionarioAfastamento>
{
    /// <summary>
    /// NotEmpty on the dates also rejects a value left at its default, beyond what NotNull checks.
    /// </summary>
    public FuncionarioAfastamentoValidador()
    {
        // 'IdFuncionario'
        RuleFor(r => r.IdFuncionario)
            .NotNull().WithMessage("O campo 'Funcionário' não pode ser nulo.");

        // 'DataInicio'
        RuleFor(r => r.DataInicio)
            .NotEmpty().WithMessage("O campo 'Data Inicio' não pode ser vazio.")
            .NotNull().WithMessage("O campo 'Data Inicio' não pode ser nulo.");

        // 'DataFim'
        RuleFor(r => r.DataFim)
            .NotEmpty().WithMessage("O campo 'Data Fim' não pode ser vazio.")
            .NotNull().WithMessage("O campo 'Data Fim' não pode ser nulo.");
        // Runs only when DataFim has a value; equal dates pass, so a leave that starts and ends on
        // the same day is accepted, while an end one day before the start fails.
        When(m => m.DataFim != null, () => RuleFor(r => r.DataFim).GreaterThanOrEqualTo(r => r.DataInicio)
            .WithMessage("O campo 'Data Fim' deve ser maior que a 'Data Início'."));

        // 'Descricao' VARCHAR(50)
        RuleFor(r => r.Descricao)
            .MaximumLength(50).WithMessage("O campo 'Descrição afastamento' não pode ter mais que 50 caracteres");

        // 'CID' VARCHAR(100)
        RuleFor(r => r.Cid)
            .MaximumLength(100).WithMessage("O campo 'CID' não pode ter mais que 100 caracteres");
    }
}
