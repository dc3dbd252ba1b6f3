/*
 * Requires a profile-to-notification-type link to name both the profile and the notification type,
 * with a Portuguese message for whichever is null.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores;

public class UsuarioPerfilNotificacaoValidador : AbstractValidator<UsuarioPerfilNotificacao>
{
    public UsuarioPerfilNotificacaoValidador()
    {
        RuleFor(r => r.IdPerfil)
            .NotNull().WithMessage("O campo 'Perfil' não pode ser nulo.");

        RuleFor(r => r.IdTipoNotificacao)
            .NotNull().WithMessage("O campo 'Tipo de Notificação' não pode ser nulo.");
    }
}
