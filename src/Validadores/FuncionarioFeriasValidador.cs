/*
 * Validates an employee vacation record. The employee id, start and end dates and the 13th-salary
 * flag are required, and the dates must not go backwards from start to end to return.
 */
using FluentValidation;

using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores
{
    public class FuncionarioFeriasValidador : AbstractValidator<FuncionarioFerias>
    {
        public FuncionarioFeriasValidador()
        {
            // Only presence is checked here, with no range on the id.
            RuleFor(r => r.IdFuncionario)
                .NotNull().WithMessage("O campo 'Funcionário' não pode ser nulo.");

            RuleFor(r => r.DataInicio)
                .NotNull().WithMessage("O campo 'Data Inicio' não pode ser nulo.")
                .NotEmpty().WithMessage("O campo 'Data Inicio' não pode ser vazio.");

            RuleFor(r => r.DataFim)
                .NotNull().WithMessage("O campo 'Data Fim' não pode ser nulo.")
                .NotEmpty().WithMessage("O campo 'Data Fim' não pode ser vazio.");

            // The check is inclusive, so a one-day vacation whose end equals its start passes.
            When(m => m.DataFim.HasValue, () =>
            {
                RuleFor(r => r.DataFim)
                   .GreaterThanOrEqualTo(r => r.DataInicio).WithMessage("O campo 'Data Fim' deve ser maior que a 'Data Início'.");
            });

            // The return date is optional. When given, it may equal the end date but not precede
            // it.
            When(m => m.DataRetorno.HasValue, () =>
            {
                RuleFor(r => r.DataRetorno)
                   .GreaterThanOrEqualTo(r => r.DataFim).WithMessage("O campo 'Data Retorno' deve ser maior que a 'Data Fim'.");
            });

            RuleFor(r => r.Is13Ferias)
               .NotNull().WithMessage("O campo '13º das Ferias' não pode ser nulo.");
        }
    }
}
