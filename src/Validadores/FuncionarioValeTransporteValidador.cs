/*
 * Validates an employee's transport-voucher record with FluentValidation: four fields must be
 * non-null, and two optional text fields are capped at 50 characters. Each rule is checked on its
 * own and adds its own message.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores
{    
    public class FuncionarioValeTransporteValidador : AbstractValidator<Funcionariovaletransporte>
    {
        public FuncionarioValeTransporteValidador()        
        {            
            RuleFor(r => r.Idfuncionario).NotNull().WithMessage("O campo 'fucionário' deve ser preenchido.");            
            // Null counts as length 0 and passes. Length is measured after Trim, so "  12A  "
            // counts as 3.
            RuleFor(r => r.Numerolinha).Must(t => (t?.Trim().Length ?? 0) <= 50).WithMessage("O campo 'número da linha' não pode ter mais que 50 caracteres");            
            RuleFor(r => r.Quantidadepordia).NotNull().WithMessage("O campo 'quantidade por dia' deve ser preenchido.");
            RuleFor(r => r.Valortarifa).NotNull().WithMessage("O campo 'valor tarifa' deve ser preenchido.");
            RuleFor(r => r.Idtipocartao).NotNull().WithMessage("O campo 'tipo do cartão' deve ser preenchido.");            
            RuleFor(r => r.Numerocartao).Must(t => (t?.Trim().Length ?? 0) <= 50).WithMessage("O campo 'número do cartão' não pode ter mais que 50 caracteres");
        }
    }
}
