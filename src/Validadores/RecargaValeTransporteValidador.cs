/*
 * Validates a transport-voucher recharge header. It requires the start and end dates, day count,
 * company, creation date, creating user and active flag to be present, each with its own
 * Portuguese message.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores;

public class RecargaValeTransporteValidador : AbstractValidator<Recargavaletransporte>
{
    public RecargaValeTransporteValidador()
    {
        RuleFor(r => r.Datainicio)
            .NotNull().WithMessage("O campo 'data início' deve ser preenchido.");

        RuleFor(r => r.Datafim)
            .NotNull().WithMessage("O campo 'data fim' deve ser preenchido.");

        RuleFor(r => r.Quantidadedias)
            .NotNull().WithMessage("O campo 'quantidade dias' deve ser preenchido.");

        RuleFor(r => r.Idemp)
            .NotNull().WithMessage("O campo 'empresa' deve ser preenchido.");

        // The messages label these two fields automatic, but the rules still need them filled on
        // the object before validation runs.
        RuleFor(r => r.Datacriacao)
            .NotNull().WithMessage("O campo 'data criação (automático)' deve ser preenchido.");

        RuleFor(r => r.Idusuariocriacao)
            .NotNull().WithMessage("O campo 'usuário criação (automático)' deve ser preenchido.");

        RuleFor(r => r.Ativo)
            .NotNull().WithMessage("O campo 'ativo' deve ser preenchido.");
    }
}
