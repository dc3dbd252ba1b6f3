/*
 * Adds to the base position rules a start date that has no time of day and is no later than today.
 */
using System;

using FluentValidation;

using ValriRex.Utilitarios.Backend.Funcoes;

namespace ValriRex.Foco.Backend.Servicos.Validadores
{
    public class FuncionarioPosicaoAtivoValidador : FuncionarioPosicaoValidador
    {
        public FuncionarioPosicaoAtivoValidador()
        {
            // Taken once when the validator is built, so a reused instance keeps comparing against
            // that day.
            var dataAtual = DataHora.DataAtualMeiaNoite();

            // A null date passes Must. 08:30 fails and midnight passes.
            RuleFor(c => c.Datainicio)
                .Must(r => !r.HasValue || r.Value.TimeOfDay == new TimeSpan(00, 00, 00)).WithMessage("O campo 'Data de Início' não atende a condição: Não é permitido o horário")
                .LessThanOrEqualTo(dataAtual).WithMessage("O campo 'Data de Início' não atende a condição: Menor ou igual a hoje");

        }
    }
}
