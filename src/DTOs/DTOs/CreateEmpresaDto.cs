/*
 * Input for IEmpresaServico.Insert: a name and a nullable active flag.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class CreateEmpresaDto
{
    public string? Nome { get; set; }
    public bool? Ativo { get; set; }
}
