using System.Reflection;

namespace ValriRex.Utilitarios.Backend.Funcoes;

public class ClonadorObjeto
{
    private static readonly MethodInfo _memberwiseClone =
        typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic)!;

    /// <summary>
    /// A shallow copy of the object's values; null gives null.
    /// </summary>
    public T ClonarObjeto<T>(T objeto)
    {
        return objeto is null ? objeto : (T)_memberwiseClone.Invoke(objeto, null)!;
    }
}
