/*
 * Editable Departamento fields passed to IDepartamentoServico.Update.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class UpdateDepartamentoDto
{
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
}
