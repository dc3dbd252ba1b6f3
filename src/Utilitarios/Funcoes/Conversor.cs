/*
 * Converts any value to an int, and null gives 0.
 */
namespace ValriRex.Utilitarios.Backend.Funcoes;

public static class Conversor
{
    public static int ToInt(object? valor) => Convert.ToInt32(valor);
}
