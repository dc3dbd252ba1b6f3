namespace ValriRex.Foco.Backend.Dominio.Views;

/// <summary>
/// Each employee's current position: the FuncionarioPosicao row with the latest start date that is
/// not after today.
/// </summary>
public class FuncionarioPosicaoAtivo
{
    public int Idfuncionario { get; set; }
    public int? Idemp { get; set; }
}
