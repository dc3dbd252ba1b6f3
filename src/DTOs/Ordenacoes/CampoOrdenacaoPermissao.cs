/*
 * Holds the sort field choices of PermissaoOrdenacao; it has one.
 */
namespace ValriRex.Foco.Backend.DTOs.Ordenacoes;

public enum CampoOrdenacaoPermissao
{
    Nome
}
