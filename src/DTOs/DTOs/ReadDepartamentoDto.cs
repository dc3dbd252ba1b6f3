/*
 * Read shape returned by IDepartamentoServico: id, description and active flag.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class ReadDepartamentoDto
{
    public int IdDepartamento { get; set; }
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
}
