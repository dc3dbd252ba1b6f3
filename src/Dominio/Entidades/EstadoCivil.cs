/*
 * A lookup row of key and description, read through ReadEstadoCivilDto.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class EstadoCivil
{
    public int Idestadocivil { get; set; }
    public string? Descricao { get; set; }
}
