using ValriRex.Utilitarios.Backend.Modelos;

namespace ValriRex.Utilitarios.Backend.Funcoes;

public static class EntidadeIncludes
{
    /// <summary>
    /// The navigation paths from tipo to each child type, found by the type of the navigation
    /// property (a reference or a collection of it); e.g. Funcionariovaletransporte with the child
    /// Funcionario, and FuncionarioPosicaoAtivo below it, gives "IdfuncionarioNavigation" and
    /// "IdfuncionarioNavigation.FuncionarioPosicaoAtivoNavigation".
    /// </summary>
    public static List<string> GerarIncludes(Type tipo, List<TipoEntidadeFilho> filhos)
    {
        var includes = new List<string>();
        foreach (var filho in filhos)
        {
            foreach (var propriedade in tipo.GetProperties().Where(propriedade => propriedade.PropertyType == filho.Tipo
                || typeof(IEnumerable<>).MakeGenericType(filho.Tipo).IsAssignableFrom(propriedade.PropertyType)))
            {
                includes.Add(propriedade.Name);
                if (filho.ListaOutroTipo != null)
                {
                    includes.AddRange(GerarIncludes(filho.Tipo, filho.ListaOutroTipo).Select(caminho => propriedade.Name + "." + caminho));
                }
            }
        }

        return includes;
    }
}
