/*
 * Sex lookup row; unlike the other read DTOs, its id is a string.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class ReadSexoDto
{
    public string? IdSexo { get; set; }
    public string? Descricao { get; set; }
}
