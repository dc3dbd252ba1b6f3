/*
 * Validates an application log entry with FluentValidation: description, date and user must be
 * present, and the text fields have caps on their trimmed length.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores
{
    public class LogValidador : AbstractValidator<Log>
    {
        public LogValidador()
        {
            // A null description fails NotNull but passes the Must, since null counts as length 0.
            // Text is trimmed first, so leading and trailing spaces do not count toward the 1000.
            RuleFor(r => r.Descricao).NotNull().WithMessage("O campo 'Descrição' não pode ser nulo.").Must(t => (t?.Trim().Length ?? 0) <= 1000).WithMessage("O campo 'Descrição' não pode ter mais que 1000 caracteres");
            RuleFor(r => r.Caminhoorigem).Must(t => (t?.Trim().Length ?? 0) <= 250).WithMessage("O campo 'Caminho origem' não pode ter mais que 250 caracteres");
            RuleFor(r => r.Data).NotNull().WithMessage("O campo 'Data' não pode ser nulo.");
            RuleFor(r => r.Idorigem).Must(t => (t?.Trim().Length ?? 0) <= 50).WithMessage("O campo 'Id. Origem' não pode ter mais que 50 caracteres");
            RuleFor(r => r.Descorigem).Must(t => (t?.Trim().Length ?? 0) <= 50).WithMessage("O campo 'Descrição de origem' não pode ter mais que 50 caracteres");
            RuleFor(r => r.Idusuario).NotNull().WithMessage("O campo 'Usuário' não pode ser nulo.");
        }
    }
}
