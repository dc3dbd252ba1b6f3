/*
 * Requires a transport-voucher card type to have a description of at most 50 characters and a set
 * active flag.
 */
using FluentValidation;

using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores
{
    public class FuncionarioValeTransporteTipoCartaoValidador : AbstractValidator<Funcionariovaletransportetipocartao>
    {
        public FuncionarioValeTransporteTipoCartaoValidador()
        {
            // Length is counted after trimming, so outer spaces don't count. A null counts as 0
            // here and is caught by the earlier rules.
            RuleFor(r => r.Descricao).NotNull().WithMessage("O campo 'Descrição' deve ser preenchido").NotEmpty().WithMessage("O campo 'Descrição' deve ser preenchido")
               .Must(t => (t?.Trim().Length ?? 0) <= 50).WithMessage("O campo 'Descrição' não pode ter mais que 50 caracteres");
            RuleFor(r => r.Ativo).NotNull().WithMessage("O campo 'Ativo' deve ser preenchido.");
        }
    }
}
