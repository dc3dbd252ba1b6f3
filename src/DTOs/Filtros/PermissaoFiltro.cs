/*
 * Nullable criteria for IPermissaoServico.Get, with two separate IdPerfil fields suffixed Existe
 * and NaoExiste.
 */
namespace ValriRex.Foco.Backend.DTOs.Filtros;

public class PermissaoFiltro
{
    public int? IdPermissao { get; set; }
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
    public int? IdPerfil_Existe { get; set; }
    public int? IdPerfil_NaoExiste { get; set; }
}
