/*
 * Validates one transport-voucher recharge line. Its recharge, employee, card type, day counts,
 * margin, planned, recharged, balance and daily-fare values, and its vacation and standalone flags
 * must all be present. Card number and remarks are optional text with length caps.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores;

public class RecargaValeTransporteItemValidador : AbstractValidator<Recargavaletransporteitem>
{
    public RecargaValeTransporteItemValidador()
    {
        // These rules check only presence, and no rule here bounds the numeric values, so zero or
        // negative amounts pass.
        RuleFor(r => r.Idrecarga)
            .NotNull().WithMessage("O campo 'recarga' deve ser preenchido.");
        
        RuleFor(r => r.Idfuncionario)
            .NotNull().WithMessage("O campo 'funcionário' deve ser preenchido.");
        
        RuleFor(r => r.Idtipocartao)
            .NotNull().WithMessage("O campo 'tipo cartão' deve ser preenchido.");
        
        RuleFor(r => r.Quantidadedias)
            .NotNull().WithMessage("O campo 'quantidade dias' deve ser preenchido.");
        
        RuleFor(r => r.Quantidadediasmargem)
            .NotNull().WithMessage("O campo 'quantidade dias margem' deve ser preenchido.");
        
        RuleFor(r => r.Valormargem)
            .NotNull().WithMessage("O campo 'valor margem' deve ser preenchido.");
        
        RuleFor(r => r.Valorprevisto)
            .NotNull().WithMessage("O campo 'valor previsto' deve ser preenchido.");
        
        RuleFor(r => r.Valorrecarregado)
            .NotNull().WithMessage("O campo 'valor recarregado' deve ser preenchido.");
        
        RuleFor(r => r.Valorsaldoatual)
            .NotNull().WithMessage("O campo 'valor saldo' deve ser preenchido.");
        
        RuleFor(r => r.Valortarifapordia)
            .NotNull().WithMessage("O campo 'valor tarifa por dia' deve ser preenchido.");
        
        // A null card number becomes length 0 through ?? and passes. Otherwise the limit applies
        // after trimming, so 52 characters with two trailing spaces pass.
        RuleFor(r => r.Numerocartao)
            .Must(t => (t?.Trim().Length ?? 0) <= 50).WithMessage("O campo 'número do cartão' não pode ter mais que 50 caracteres");
        
        // Follows the same optional pattern as the card number, capped at 200 trimmed characters.
        RuleFor(r => r.Observacao)
            .Must(t => (t?.Trim().Length ?? 0) <= 200).WithMessage("O campo 'observação' não pode ter mais que 200 caracteres");
        
        RuleFor(r => r.IsFerias)
            .NotNull().WithMessage("O campo 'férias' deve ser preenchido.");
        
        RuleFor(r => r.IsAvulso)
            .NotNull().WithMessage("O campo 'recarga avulsa' deve ser preenchido.");
    }

}
