/*
 * Input for IEmpresaDepartamentoServico.Insert: the two non-nullable ids of the pair.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class CreateEmpresaDepartamentoDto
{
    public int IdEmp { get; set; }
    public int IdDepartamento { get; set; }
}
