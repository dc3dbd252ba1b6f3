/*
 * A lookup row of key and description, read through ReadEscolaridadeDto.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Escolaridade
{
    public int Idescolaridade { get; set; }
    public string? Descricao { get; set; }
}
