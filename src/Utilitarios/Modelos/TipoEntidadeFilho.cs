namespace ValriRex.Utilitarios.Backend.Modelos;

/// <summary>
/// A related type to include, with the types to include below it.
/// </summary>
public class TipoEntidadeFilho
{
    public Type Tipo { get; set; } = null!;
    public List<TipoEntidadeFilho>? ListaOutroTipo { get; set; }
}
