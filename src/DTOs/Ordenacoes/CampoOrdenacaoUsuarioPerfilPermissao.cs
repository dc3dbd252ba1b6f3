/*
 * Holds the sort field choices of UsuarioPerfilPermissaoOrdenacao; it has one.
 */
namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public enum CampoOrdenacaoUsuarioPerfilPermissao
{
    IdUsuarioPerfilPermissao
}
