/*
 * One audit row written by BaseGeraLogRepositorio: time, acting user, entity type in Descorigem,
 * key text in Idorigem and change text.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Log
{
    public int Idlog { get; set; }
    public string? Descricao { get; set; }
    public string? Caminhoorigem { get; set; }
    public DateTime? Data { get; set; }
    public string? Idorigem { get; set; }
    public string? Descorigem { get; set; }
    public int? Idusuario { get; set; }
}
