/*
 * Runs a fixed sequence against the service layer: it inserts an Empresa and a Cargo, links them
 * twice with one DTO, then lists Cargos filtered by that Empresa. All three services share one
 * context and one mapper. The calls must run in this order because the link step uses the ids
 * generated by the first two inserts.
 */
using System.Text.Encodings.Web;
using System.Text.Json;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.DTOs.DTOs;
using ValriRex.Foco.Backend.DTOs.Filtros;
using ValriRex.Foco.Backend.Repositorios;
using ValriRex.Foco.Backend.Servicos.Mapeamentos;
using ValriRex.Foco.Backend.Servicos.Servicos;

// Builds the services as the web layer would, on a SQLite file (first argument, default foco.db),
// and prints each result as JSON.
var arquivo = args.Length > 0 ? args[0] : "foco.db";
// The using declaration disposes the context when the program ends, after every call below.
using var contexto = new FocoContext(new DbContextOptionsBuilder<FocoContext>().UseSqlite($"Data Source={arquivo}").Options);
// Creates the database and its tables from the model when they are missing, and applies no
// migrations.
contexto.Database.EnsureCreated();

var mapper = new MapperConfiguration(configuracao => configuracao.AddProfile<MapeamentoProfile>()).CreateMapper();
var empresaServico = new EmpresaServico(new BaseGeraLogRepositorio<Empresa>(contexto), mapper);
var cargoServico = new CargoServico(new BaseGeraLogRepositorio<Cargo>(contexto), mapper);
var empresaCargoServico = new EmpresaCargoServico(new BaseGeraLogRepositorio<EmpresaCargo>(contexto), mapper);
const int idUsuario = 1;

var empresa = empresaServico.Insert(new CreateEmpresaDto { Nome = "Acme Ltda", Ativo = true }, idUsuario);
Mostrar("Empresa inserida", empresa);
var cargo = cargoServico.Insert(new CreateCargoDto { Descricao = "Desenvolvedor", Ativo = true }, idUsuario);
Mostrar("Cargo inserido", cargo);

// The ! operator only silences the compiler's null warning and does no check at runtime.
var vinculo = new CreateEmpresaCargoDto { IdEmp = empresa.Value!.IdEmp, IdCargo = cargo.Value!.IdCargo, SalarioInicial = 4500m };
Mostrar("Cargo vinculado à empresa", empresaCargoServico.Insert(vinculo, idUsuario));
Mostrar("O mesmo vínculo outra vez", empresaCargoServico.Insert(vinculo, idUsuario));
Mostrar("Cargos da empresa", cargoServico.Get(new CargoFiltro { IdEmp = empresa.Value.IdEmp }));

static void Mostrar(string titulo, object resultado)
{
    var opcoes = new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    Console.WriteLine($"{titulo}:{Environment.NewLine}{JsonSerializer.Serialize(resultado, opcoes)}{Environment.NewLine}");
}
