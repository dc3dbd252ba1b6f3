/*
 * Validates an employee record with FluentValidation, including fields of its nested address, and
 * produces one error message per failed check. Most text rules only cap length, and a few fields
 * must be non-null. Address rules reach through the navigation property and report under a dotted
 * name, so each error maps back to the nested field.
 */
using FluentValidation;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Servicos.Validadores
{
    public class FuncionarioValidador : AbstractValidator<Funcionario>
    {
        public FuncionarioValidador()
        {
            // Null fails NotNull and also fails the Must, because null > 0 is false; with
            // FluentValidation's default cascade, both messages are reported. Whitespace-only text
            // trims to length 0 and fails only the Must. Both bounds apply to the trimmed text, so
            // "Ana " counts as 3.
            RuleFor(c => c.Nomecompleto)
                .NotNull().WithMessage("O campo 'NomeCompleto' deve ser preenchido")
                .Must(t => t?.Trim().Length > 0 && t?.Trim().Length <= 100).WithMessage("O campo 'Nome Completo' não atende a condição: De 1 a 100 caracteres");

            RuleFor(c => c.IdSexo)
                .NotNull().WithMessage("O campo 'Sexo' deve ser preenchido")
                .MaximumLength(1).WithMessage("O campo 'Sexo' não atende a condição: Até 1 caracter");

            RuleFor(c => c.Ativo)
                .NotNull().WithMessage("O campo 'Ativo' deve ser preenchido");


            // MaximumLength skips null, so these optional fields pass when absent. Unlike the
            // trimmed Must checks, it counts the untrimmed length, so surrounding spaces count
            // toward the limit.
            RuleFor(c => c.Descformacao)
                .MaximumLength(100).WithMessage("O campo 'Descrição Formação' não atende a condição: Até 100 caracteres");

            RuleFor(c => c.Pis)
                .MaximumLength(20).WithMessage("O campo 'Pis' não atende a condição: Até 20 caracteres");

            RuleFor(c => c.Ctpsserie)
                .MaximumLength(4).WithMessage("O campo 'Ctps Serie' não atende a condição: Até 4 caracteres");

            // A minimum and a maximum of 2 together require exactly two characters when a value is
            // present: "SP" passes, while "S" or "" fails. Null passes.
            RuleFor(c => c.Ctpsuf)
                .MinimumLength(2).WithMessage("O campo 'Ctps UF' não atende a condição: Necessário 2 caracteres")
                .MaximumLength(2).WithMessage("O campo 'Ctps UF' não atende a condição: Necessário 2 caracteres");

            RuleFor(c => c.Carteiraidentidade)
                .MaximumLength(20).WithMessage("O campo 'Carteira Identidade' não atende a condição: Até 20 caracteres");

            RuleFor(c => c.Cpf)
                .MaximumLength(14).WithMessage("O campo 'Cpf' não atende a condição: Até 14 caracteres");

            RuleFor(c => c.Eleitoraltitulo)
                .MaximumLength(20).WithMessage("O campo 'Eleitoral Titulo' não atende a condição: Até 20 caracteres");

            RuleFor(c => c.Eleitoralzona)
                .MaximumLength(3).WithMessage("O campo 'Eleitoral Zona' não atende a condição: Até 3 caracteres");

            RuleFor(c => c.Eleitoralsessao)
                .MaximumLength(4).WithMessage("O campo 'Eleitoral Sessão' não atende a condição: Até 4 caracteres");

            RuleFor(c => c.Tiposanguinio)
                .MaximumLength(5).WithMessage("O campo 'Tipo Sanguinio' não atende a condição: Até 5 caracteres");

            RuleFor(c => c.Alergias)
                .MaximumLength(50).WithMessage("O campo 'Alergias' não atende a condição: Até 50 caracteres");

            RuleFor(c => c.Medicacoes)
                .MaximumLength(50).WithMessage("O campo 'Medicações' não atende a condição: Até 50 caracteres");

            RuleFor(c => c.Isplanosaude)
                .NotNull().WithMessage("O campo 'Plano Saúde' deve ser preenchido");

            RuleFor(c => c.Email)
                .MaximumLength(100).WithMessage("O campo 'Email' não atende a condição: Até 100 caracteres");

            RuleFor(c => c.Telefone)
                .MaximumLength(20).WithMessage("O campo 'Telefone' não atende a condição: Até 20 caracteres");

            RuleFor(c => c.Iswhatsapp)
                .NotNull().WithMessage("O campo 'Whatsapp' deve ser preenchido");

            //Endereço

            RuleFor(c => c.EnderecoPessoaNavigation == null ? null : c.EnderecoPessoaNavigation.Bairro)
               .MaximumLength(100).WithMessage("O campo 'Bairro' não atende a condição: Até 100 caracteres").OverridePropertyName("EnderecoPessoaNavigation.Bairro");

            // Like the Bairro rule above, this selects the address field through a null check. A
            // missing address yields null, which the length rule skips, so the record passes.
            // FluentValidation cannot infer a property name from a conditional expression, so
            // OverridePropertyName sets the error key to the dotted path.
            RuleFor(c => c.EnderecoPessoaNavigation == null ? null : c.EnderecoPessoaNavigation.Rua)
                .MaximumLength(60).WithMessage("O campo 'Rua' não atende a condição: Até 60 caracteres").OverridePropertyName("EnderecoPessoaNavigation.Rua");

            RuleFor(c => c.EnderecoPessoaNavigation == null ? null : c.EnderecoPessoaNavigation.Numero)
                .MaximumLength(10).WithMessage("O campo 'Numero' não atende a condição: Até 10 caracteres").OverridePropertyName("EnderecoPessoaNavigation.Numero");

            RuleFor(c => c.EnderecoPessoaNavigation == null ? null : c.EnderecoPessoaNavigation.Complemento)
                .MaximumLength(30).WithMessage("O campo 'Complemento' não atende a condição: Até 30 caracteres").OverridePropertyName("EnderecoPessoaNavigation.Complemento");

            RuleFor(c => c.EnderecoPessoaNavigation == null ? null : c.EnderecoPessoaNavigation.Cep)
                .MaximumLength(9).WithMessage("O campo 'CEP' não atende a condição: Até 9 caracteres").OverridePropertyName("EnderecoPessoaNavigation.Cep");

            // OverridePropertyName is chained after MaximumLength but names the whole rule, so
            // both length messages are keyed to EnderecoPessoaNavigation.Uf. As with Ctpsuf, a
            // present value must be exactly two characters.
            RuleFor(c => c.EnderecoPessoaNavigation == null ? null : c.EnderecoPessoaNavigation.Uf)
                .MinimumLength(2).WithMessage("O campo 'UF' não atende a condição: Necessário 2 caracteres")
                .MaximumLength(2).WithMessage("O campo 'UF' não atende a condição: Necessário 2 caracteres").OverridePropertyName("EnderecoPessoaNavigation.Uf");           

        }
    }
}
