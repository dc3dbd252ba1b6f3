using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores;

/// <summary>
///     Classe herdada de AbstractValidator<T>
///     Executona as validações de uma 'Entidade de Negócios' 'EmpresaDepartamento' do 'Subdominio' 'EmpresaDepartamento'
/// </summary>
public class EmpresaDepartamentoValidador : AbstractValidator<EmpresaDepartamento>
{
    /// <summary>
    /// Checks that an EmpresaDepartamento link points at positive company and department ids.
    /// </summary>
    public EmpresaDepartamentoValidador()
    {
        RuleFor(empDepart => empDepart.Idemp)
            .Must(campo => campo > 0)
            .WithMessage("O campo 'IdEmp' não atende a condição: Maior que zero");

        // A zero or negative department id fails; existence of the department is not checked here.
        RuleFor(empDepart => empDepart.Iddepartamento)
            .Must(campo => campo > 0)
            .WithMessage("O campo 'IdDepartamento' não atende a condição: Maior que zero");
    }
}
