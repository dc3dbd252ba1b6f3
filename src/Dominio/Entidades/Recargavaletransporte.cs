/*
 * A recharge batch for a company over a date range, with creator, creation time and active flag;
 * its items hang off it by Idrecarga.
 */
namespace ValriRex.Foco.Backend.Dominio.Entidades;

public class Recargavaletransporte
{
    public int Idrecarga { get; set; }
    public DateTime? Datainicio { get; set; }
    public DateTime? Datafim { get; set; }
    public int? Quantidadedias { get; set; }
    public int? Idemp { get; set; }
    public DateTime? Datacriacao { get; set; }
    public int? Idusuariocriacao { get; set; }
    public bool? Ativo { get; set; }
    public virtual Empresa? IdempNavigation { get; set; }
    public virtual Aspnetuser? IdusuariocriacaoNavigation { get; set; }
    /// <summary>
    /// MapeamentoProfile fills this from the create DTO's list, so adding the batch adds its items
    /// in the same save.
    /// </summary>
    public virtual ICollection<Recargavaletransporteitem> Recargavaletransporteitems { get; set; } = new List<Recargavaletransporteitem>();
}
