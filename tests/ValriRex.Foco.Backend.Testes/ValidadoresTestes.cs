/*
 * Runs FluentValidation validators directly on entity instances, with no Banco or service
 * involved. Each test first shows that a valid record yields no errors. It then breaks chosen
 * fields and compares the full list of messages in the order the validator emits them. Adding,
 * removing or reordering a rule therefore changes the expected arrays. Mensagens is the shared
 * helper that runs a validator and keeps only the message texts.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Servicos.Validadores;

namespace ValriRex.Foco.Backend.Testes;

/// <summary>
/// The validators of records that no service here stores: a valid record passes, a bad one gives
/// the validator's messages.
/// </summary>
public class ValidadoresTestes
{
    /// <summary>
    /// Validate evaluates every rule, and the collected messages follow the validator's rule order.
    /// </summary>
    private static List<string> Mensagens<T>(AbstractValidator<T> validador, T registro)
        => validador.Validate(registro).Errors.Select(erro => erro.ErrorMessage).ToList();

    [Fact]
    public void Funcionario_ComEndereco()
    {
        var funcionario = new Funcionario { Nomecompleto = "Ana", IdSexo = "F", Ativo = true, Isplanosaude = false, Iswhatsapp = true, EnderecoPessoaNavigation = new EnderecoPessoa { Rua = "Rua A", Uf = "SP" } };
        Assert.Empty(Mensagens(new FuncionarioValidador(), funcionario));
        // An employee with no address also passes, so the address rules apply only when
        // EnderecoPessoaNavigation is set.
        Assert.Empty(Mensagens(new FuncionarioValidador(), new Funcionario { Nomecompleto = "Ana", IdSexo = "F", Ativo = true, Isplanosaude = false, Iswhatsapp = true }));

        // A name made only of spaces fails the 1-to-100 length rule, so blanks are not counted as
        // content.
        funcionario.Nomecompleto = "   ";
        // Ctpsuf and the address UF need exactly two characters, and CEP allows at most nine. Here
        // "S", a 10-digit CEP and "SPX" each fail.
        funcionario.Ctpsuf = "S";
        funcionario.EnderecoPessoaNavigation.Uf = "SPX";
        funcionario.EnderecoPessoaNavigation.Cep = new string('1', 10);
        Assert.Equal(new[]
        {
            "O campo 'Nome Completo' não atende a condição: De 1 a 100 caracteres",
            "O campo 'Ctps UF' não atende a condição: Necessário 2 caracteres",
            "O campo 'CEP' não atende a condição: Até 9 caracteres",
            "O campo 'UF' não atende a condição: Necessário 2 caracteres"
        }, Mensagens(new FuncionarioValidador(), funcionario));
        // Address errors carry the nested paths EnderecoPessoaNavigation.Cep and
        // EnderecoPessoaNavigation.Uf, and they come after the employee's own errors.
        Assert.Equal(new[] { "Nomecompleto", "Ctpsuf", "EnderecoPessoaNavigation.Cep", "EnderecoPessoaNavigation.Uf" },
            new FuncionarioValidador().Validate(funcionario).Errors.Select(erro => erro.PropertyName));
    }

    [Fact]
    public void FuncionarioDependente_DataNascimentoNaoInformadaRecusada()
    {
        var dependente = new FuncionarioDependente { Idfuncionario = 1, Nomecompleto = "Bia", Iddependentetipo = 1, IdSexo = "F", Ativo = true, Datanascimento = new DateTime(2015, 3, 1) };
        Assert.Empty(Mensagens(new FuncionarioDependenteValidador(), dependente));

        // default(DateTime) fails the lower bound on the birth date. Only the start of that
        // message is checked.
        dependente.Datanascimento = default;
        var mensagem = Assert.Single(Mensagens(new FuncionarioDependenteValidador(), dependente));
        Assert.StartsWith("O campo 'Data Nascimento' não atende a condição: Maior que", mensagem);
    }

    [Fact]
    public void FuncionarioAfastamento()
    {
        // Equal start and end dates pass, even though the message for this rule says "maior".
        var afastamento = new FuncionarioAfastamento { IdFuncionario = 1, DataInicio = new DateTime(2026, 1, 10), DataFim = new DateTime(2026, 1, 10) };
        Assert.Empty(Mensagens(new FuncionarioAfastamentoValidador(), afastamento));

        // An end date one day before the start and a 101-character CID each produce one message.
        afastamento.DataFim = new DateTime(2026, 1, 9);
        afastamento.Cid = new string('C', 101);
        Assert.Equal(new[] { "O campo 'Data Fim' deve ser maior que a 'Data Início'.", "O campo 'CID' não pode ter mais que 100 caracteres" },
            Mensagens(new FuncionarioAfastamentoValidador(), afastamento));
    }

    [Fact]
    public void FuncionarioExperiencia()
    {
        var experiencia = new FuncionarioExperiencia { IdFuncionario = 1, DataInicio = new DateTime(2026, 1, 5), DataLimite01 = new DateTime(2026, 2, 4), DataLimite02 = new DateTime(2026, 4, 5), IsEfetivado = false };
        Assert.Empty(Mensagens(new FuncionarioExperienciaValidador(), experiencia));

        // An IdFuncionario of 0 is reported with the null message, so zero counts as not chosen.
        experiencia.IdFuncionario = 0;
        // The second limit, 3 February, falls before the first limit of 4 February.
        experiencia.DataLimite02 = new DateTime(2026, 2, 3);
        Assert.Equal(new[] { "O campo 'Funcionário' não pode ser nulo.", "O campo 'Data Limite 2' deve ser maior que a 'Data Limite 1'." },
            Mensagens(new FuncionarioExperienciaValidador(), experiencia));
    }

    [Fact]
    public void FuncionarioFerias()
    {
        var ferias = new FuncionarioFerias { IdFuncionario = 1, DataInicio = new DateTime(2026, 7, 1), DataFim = new DateTime(2026, 7, 30), Is13Ferias = false };
        Assert.Empty(Mensagens(new FuncionarioFeriasValidador(), ferias));

        // DataRetorno is optional, but when set it must come after DataFim. A return on 29 July,
        // before the 30 July end, fails.
        ferias.DataRetorno = new DateTime(2026, 7, 29);
        ferias.Is13Ferias = null;
        Assert.Equal(new[] { "O campo 'Data Retorno' deve ser maior que a 'Data Fim'.", "O campo '13º das Ferias' não pode ser nulo." },
            Mensagens(new FuncionarioFeriasValidador(), ferias));
    }

    [Fact]
    public void FuncionarioPosicao_EAtivo()
    {
        // A salary of 0 passes, and a start date of today at midnight satisfies both validators.
        var posicao = new FuncionarioPosicao { Idfuncionario = 1, Valorsalario = 0, Datainicio = DateTime.Today, Idemp = 1, Iddepartamento = 1, Idcargo = 1 };
        Assert.Empty(Mensagens(new FuncionarioPosicaoValidador(), posicao));
        Assert.Empty(Mensagens(new FuncionarioPosicaoAtivoValidador(), posicao));

        // Yesterday at 08:00 yields only the time message, so a past date is accepted when its
        // time is midnight.
        posicao.Datainicio = DateTime.Today.AddDays(-1).AddHours(8);
        Assert.Equal(new[] { "O campo 'Data de Início' não atende a condição: Não é permitido o horário" }, Mensagens(new FuncionarioPosicaoAtivoValidador(), posicao));
        // A start date of tomorrow is refused by the active-position validator.
        posicao.Datainicio = DateTime.Today.AddDays(1);
        Assert.Equal(new[] { "O campo 'Data de Início' não atende a condição: Menor ou igual a hoje" }, Mensagens(new FuncionarioPosicaoAtivoValidador(), posicao));

        // Datainicio is still tomorrow, yet the plain validator reports only salary and cargo. The
        // date rules therefore belong to FuncionarioPosicaoAtivoValidador alone.
        posicao.Valorsalario = -1;
        posicao.Idcargo = null;
        Assert.Equal(new[] { "O campo 'Salário' não atende a condição: Maior ou igual a zero.", "O campo 'Cargo' não pode ser nulo." },
            Mensagens(new FuncionarioPosicaoValidador(), posicao));
    }

    [Fact]
    public void FuncionarioValeTransporte()
    {
        // A card number padded with spaces is accepted.
        var valeTransporte = new Funcionariovaletransporte { Idfuncionario = 1, Idtipocartao = 1, Quantidadepordia = 2, Valortarifa = 4.40m, Numerocartao = "  123  " };
        Assert.Empty(Mensagens(new FuncionarioValeTransporteValidador(), valeTransporte));

        valeTransporte.Numerolinha = new string('9', 51);
        // A null Valortarifa gives "deve ser preenchido" rather than the "não pode ser nulo"
        // message used elsewhere.
        valeTransporte.Valortarifa = null;
        Assert.Equal(new[] { "O campo 'número da linha' não pode ter mais que 50 caracteres", "O campo 'valor tarifa' deve ser preenchido." },
            Mensagens(new FuncionarioValeTransporteValidador(), valeTransporte));
    }

    [Fact]
    public void RecargaValeTransporteItem()
    {
        var item = new Recargavaletransporteitem { Idrecarga = 1, Idfuncionario = 1, Idtipocartao = 1, Quantidadedias = 22, Quantidadediasmargem = 0, Valormargem = 0, Valorprevisto = 10, Valorrecarregado = 10, Valorsaldoatual = 0, Valortarifapordia = 5, IsFerias = false, IsAvulso = false };
        Assert.Empty(Mensagens(new RecargaValeTransporteItemValidador(), item));

        // An otherwise empty item with a 201-character observation yields 13 messages in total.
        // Only the observation message is checked by its text.
        var mensagens = Mensagens(new RecargaValeTransporteItemValidador(), new Recargavaletransporteitem { Observacao = new string('x', 201) });
        Assert.Equal(13, mensagens.Count);
        Assert.Contains("O campo 'observação' não pode ter mais que 200 caracteres", mensagens);
    }

    [Fact]
    public void Log()
    {
        var log = new Log { Descricao = "Inserido", Data = DateTime.Now, Idusuario = 1, Idorigem = "1" };
        Assert.Empty(Mensagens(new LogValidador(), log));

        log.Descricao = null;
        // Idorigem is limited to 50 characters, and a null Descricao gets the null message.
        log.Idorigem = new string('1', 51);
        Assert.Equal(new[] { "O campo 'Descrição' não pode ser nulo.", "O campo 'Id. Origem' não pode ter mais que 50 caracteres" },
            Mensagens(new LogValidador(), log));
    }

    [Fact]
    public void UsuarioPerfil_EUsuarioSemRegras()
    {
        Assert.Empty(Mensagens(new UsuarioPerfilValidador(), new UsuarioPerfil { Descricao = "Administrador", Ativo = true }));
        // Ativo left unset is reported as not filled in, after the message for the 101-character
        // description.
        Assert.Equal(new[] { "O campo 'Descrição' não pode ter mais que 100 caracteres", "O campo 'Ativo' deve ser preenchido." },
            Mensagens(new UsuarioPerfilValidador(), new UsuarioPerfil { Descricao = new string('a', 101) }));
        // A blank Aspnetuser passes UsuarioValidador with no messages.
        Assert.Empty(Mensagens(new UsuarioValidador(), new Aspnetuser()));
    }
}
