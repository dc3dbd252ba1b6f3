/*
 * Declares FluentValidation rules for an employee's dependent: employee, name, dependent type, sex
 * and Ativo are required, identity card and CPF have length limits, and the birth date must be
 * set.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores;

public class FuncionarioDependenteValidador : AbstractValidator<FuncionarioDependente>
{
    public FuncionarioDependenteValidador()
    {
        RuleFor(r => r.Idfuncionario).NotNull().WithMessage("O campo 'Funcionário' não pode ser nulo");
        // The trimmed name must be 1 to 100 characters; null?.Trim().Length is null, so null also
        // fails Must.
        RuleFor(c => c.Nomecompleto).NotNull().WithMessage("O campo 'Nome Completo' não pode ser nulo")
            .Must(t => t?.Trim().Length > 0 && t?.Trim().Length <= 100)
            .WithMessage("O campo 'Nome Completo' não atende a condição: De 1 a 100 caracteres");

        RuleFor(r => r.Iddependentetipo).NotNull().WithMessage("O campo 'Tipo Dependente' não pode ser nulo");

        // Null passes MaximumLength, so this field is optional.
        RuleFor(r => r.Carteiraidentidade).MaximumLength(20)
            .WithMessage("O campo 'Carteira de Identidade' não atende a condição: Até 20 caracteres");

        RuleFor(r => r.Cpf).MaximumLength(14).WithMessage("O campo 'CPF' não atende a condição: Até 14 caracteres");

        // An empty string passes both checks, since it is non-null and has length 0.
        RuleFor(r => r.IdSexo).NotNull().WithMessage("O campo 'Sexo' não pode ser nulo").MaximumLength(1)
            .WithMessage("O campo 'Sexo' não atende a condição: Até 1 caracter");

        RuleFor(c => c.Ativo).NotNull().WithMessage("O campo 'Ativo' não pode ser nulo");

        // Rejects a date left at DateTime.MinValue, the DateTime default.
        RuleFor(r => r.Datanascimento).GreaterThan(DateTime.MinValue)
            .WithMessage($"O campo 'Data Nascimento' não atende a condição: Maior que {DateTime.MinValue.ToString("dd/MM/yyy")}");
    }
}
