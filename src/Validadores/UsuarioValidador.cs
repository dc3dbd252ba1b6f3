/*
 * Validator for Aspnetuser that declares no rules, so every instance passes.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores
{
    public class UsuarioValidador : AbstractValidator<Aspnetuser>
    {
        public UsuarioValidador()
        {
		}
	}
}
