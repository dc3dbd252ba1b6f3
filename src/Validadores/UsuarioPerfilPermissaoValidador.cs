/*
 * Requires a profile-to-permission link to carry both a profile and a permission identifier, each
 * failing with its own Portuguese message when null.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores;

public class UsuarioPerfilPermissaoValidador : AbstractValidator<UsuarioPerfilPermissao>
{
    public UsuarioPerfilPermissaoValidador()
    {
        RuleFor(r => r.Idperfil)
            .NotNull().WithMessage("O campo 'perfil' deve ser preenchido.");
        RuleFor(r => r.Idpermissao)
            .NotNull().WithMessage("O campo 'permissão' deve ser preenchido.");
    }
}
