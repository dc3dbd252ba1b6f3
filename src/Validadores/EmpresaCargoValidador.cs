using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores;

/// <summary>
///     Classe herdada de AbstractValidator<T>
///     Executona as validações de uma 'Entidade de Negócios' 'Cargo' do 'Subdominio' 'EmpresaCargo'
/// </summary>
public class EmpresaCargoValidador : AbstractValidator<EmpresaCargo>
{
    public EmpresaCargoValidador()
    {
        // Ids must be strictly positive; zero fails, so an unset default id is rejected.
        RuleFor(empCargo => empCargo.Idemp)
            .Must(campo => campo > 0)
            .WithMessage("O campo 'IdEmp' não atende a condição: Maior que zero");

        RuleFor(empCargo => empCargo.Idcargo)
            .Must(campo => campo > 0)
            .WithMessage("O campo 'IdCargo' não atende a condição: Maior que zero");

        // Zero starting salary is accepted; only negative values fail.
        RuleFor(empCargo => empCargo.Salarioinicial)
            .Must(campo => campo >= 0)
            .WithMessage("Salario inicial não atende a condição: igual ou maior que zero");
    }
}
