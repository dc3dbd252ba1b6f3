/*
 * Input for ICargoServico.Insert: a description and a nullable active flag.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class CreateCargoDto
{
    public string? Descricao { get; set; }
    public bool? Ativo { get; set; }
}
