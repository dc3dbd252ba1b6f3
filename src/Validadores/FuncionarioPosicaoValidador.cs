/*
 * Checks that a position record names its employee, company, department and job title, has a start
 * date, and carries a salary that is present and not negative.
 */
using FluentValidation;

using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores
{
    public class FuncionarioPosicaoValidador : AbstractValidator<FuncionarioPosicao>
    {
        public FuncionarioPosicaoValidador()
        {
            RuleFor(c => c.Idfuncionario).NotNull().WithMessage("O campo 'Funcionario' não pode ser nulo.");
            // The bound is inclusive, so a salary of zero passes while -0.01 fails.
            RuleFor(c => c.Valorsalario).NotNull().WithMessage("O campo 'Salário' não pode ser nulo.")
                .GreaterThanOrEqualTo(0).WithMessage("O campo 'Salário' não atende a condição: Maior ou igual a zero.");
            RuleFor(c => c.Datainicio).NotNull().WithMessage("O campo 'Data de Início' não pode ser nulo.");
            RuleFor(c => c.Idemp).NotNull().WithMessage("O campo 'Empresa' não pode ser nulo.");
            RuleFor(c => c.Iddepartamento).NotNull().WithMessage("O campo 'Departamento' não pode ser nulo.");
            RuleFor(c => c.Idcargo).NotNull().WithMessage("O campo 'Cargo' não pode ser nulo.");
        }
    }
}
