/*
 * Nullable criteria for IUsuarioPerfilPermissaoServico.Get. It combines the link ids, an
 * IdUsuario, and the fields AtivoPermissao and DescricaoPermissao.
 */
namespace ValriRex.Foco.Backend.DTOs.Filtros;

public class UsuarioPerfilPermissaoFiltro
{
    public int? IdUsuarioPerfilPermissao { get; set; }
    public int? IdPerfil { get; set; }
    public int? IdPermissao { get; set; }
    public int? IdUsuario { get; set; }
    public bool? AtivoPermissao { get; set; }
    public string? DescricaoPermissao { get; set; }
}
