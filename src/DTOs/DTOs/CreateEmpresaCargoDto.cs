/*
 * Input for IEmpresaCargoServico.Insert: two required ids and an optional starting salary.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class CreateEmpresaCargoDto
{
    public int IdEmp { get; set; }
    public int IdCargo { get; set; }
    public decimal? SalarioInicial { get; set; }
}
