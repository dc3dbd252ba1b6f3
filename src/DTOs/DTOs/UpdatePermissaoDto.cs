/*
 * Editable Permissao fields passed to IPermissaoServico.Update.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class UpdatePermissaoDto
{
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
}
