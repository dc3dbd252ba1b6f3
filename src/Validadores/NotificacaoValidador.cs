/*
 * Rejects a notification that lacks a user, date, description, type or viewed flag. It also
 * requires the description to be 1 to 200 characters after trimming, and each failed rule adds its
 * Portuguese message.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores;

public class NotificacaoValidador : AbstractValidator<Notificacao>
{
    public NotificacaoValidador()
    {
        RuleFor(r => r.IdUsuario)
            .NotNull().WithMessage("O campo 'Usuário' não pode ser nulo.");

        // NotEmpty also rejects the type's default value, so a default date fails even when it is
        // not null.
        RuleFor(r => r.Data)
            .NotEmpty().WithMessage("O campo 'Data' não pode ser vazio.")
            .NotNull().WithMessage("O campo 'Data' não pode ser nulo.");

        // A null description fails both rules because null > 0 is false; "  ab " trims to 2 and
        // passes, while whitespace alone trims to 0 and fails.
        RuleFor(r => r.Descricao)
            .NotNull().WithMessage("O campo 'Descrição' não pode ser nulo")
            .Must(t => t?.Trim().Length > 0 && t?.Trim().Length <= 200).WithMessage("O campo 'Descrição' não atende a condição: De 1 a 200 caracteres");

        RuleFor(r => r.IdTipoNotificacao)
            .NotNull().WithMessage("O campo 'Tipo Notificação' não pode ser nulo.");

        RuleFor(r => r.IsVisualizado)
            .NotNull().WithMessage("O campo 'Visualizado' não pode ser nulo.");
    }
}
