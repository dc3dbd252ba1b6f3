/*
 * Holds the sort field choices of UsuarioPerfilNotificacaoOrdenacao; it has one.
 */
namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public enum CampoOrdenacaoUsuarioPerfilNotificacao
{
    Id
}
