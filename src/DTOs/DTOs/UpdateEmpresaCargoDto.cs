/*
 * Editable Empresa–Cargo link fields, the same as CreateEmpresaCargoDto.
 */
namespace ValriRex.Foco.Backend.DTOs.DTOs;

public class UpdateEmpresaCargoDto
{
    public int IdEmp { get; set; }
    public int IdCargo { get; set; }
    public decimal? SalarioInicial { get; set; }
}
