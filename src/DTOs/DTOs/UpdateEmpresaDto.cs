/*
 * Editable Empresa fields passed to IEmpresaServico.Update.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class UpdateEmpresaDto
{
    public string? Nome { get; set; }
    public bool? Ativo { get; set; }
}
