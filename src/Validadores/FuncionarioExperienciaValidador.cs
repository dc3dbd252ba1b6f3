/*
 * Validates an employee experience-period record with FluentValidation. The employee id must be
 * present and positive, and the start date and both limit dates must be filled. The second limit
 * may not fall before the first, and the effectivation flag must be set.
 */
using FluentValidation;

using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores
{
    public class FuncionarioExperienciaValidador : AbstractValidator<FuncionarioExperiencia>
    {
        public FuncionarioExperienciaValidador()
        {
            // Zero and negative ids fail the GreaterThan rule.
            RuleFor(r => r.IdFuncionario)
                .NotNull().WithMessage("O campo 'Funcionário' não pode ser nulo.")
                .GreaterThan(0).WithMessage("O campo 'Funcionário' não pode ser nulo.");

            RuleFor(r => r.DataInicio)
                .NotNull().WithMessage("O campo 'Data Inicio' não pode ser nulo.")
                .NotEmpty().WithMessage("O campo 'Data Inicio' não pode ser vazio.");

            RuleFor(r => r.DataLimite01)
                .NotNull().WithMessage("O campo 'Data Limite 1' não pode ser nulo.")
                .NotEmpty().WithMessage("O campo 'Data Limite 1' não pode ser vazio.");

            RuleFor(r => r.DataLimite02)
                .NotNull().WithMessage("O campo 'Data Limite 2' não pode ser nulo.")
                .NotEmpty().WithMessage("O campo 'Data Limite 2' não pode ser vazio.");

            // The ordering check runs only when the second limit has a value. The comparison is
            // inclusive, so equal limit dates pass.
            When(m => m.DataLimite02.HasValue, () =>
            {
                RuleFor(r => r.DataLimite02)
                   .GreaterThanOrEqualTo(r => r.DataLimite01).WithMessage("O campo 'Data Limite 2' deve ser maior que a 'Data Limite 1'.");
            });

            RuleFor(r => r.IsEfetivado)
               .NotNull().WithMessage("O campo 'Efetivado' não pode ser nulo.");
        }
    }
}
