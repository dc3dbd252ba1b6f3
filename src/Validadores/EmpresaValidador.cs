using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores;

/// <summary>
/// Classe herdada de AbstractValidator<T>
/// Executona as validações de uma 'Entidade de Negócios' 'Empresa' do 'Subdominio' 'Empresa'
/// </summary>
public class EmpresaValidador : AbstractValidator<Empresa>
{
    /// <summary>
    /// Nome must be non-empty and at most 50 characters after trimming.
    /// </summary>
    public EmpresaValidador()
    {
        // 'Nome'
        RuleFor(r => r.Nome)
            .NotEmpty().WithMessage("O campo 'nome' deve ser preenchido")
            .NotNull().WithMessage("O campo 'nome' deve ser preenchido")
            .Must(t => t?.Trim().Length <= 50).WithMessage("O campo 'nome' não pode ter mais que 50 caracteres");

        // 'Ativo'
        RuleFor(r => r.Ativo)
            .NotNull().WithMessage("O campo 'ativo' deve ser preenchido.");
    }
}
