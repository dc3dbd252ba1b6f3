/*
 * Maps the entities to the database with EF Core. Each set is read through Set<T>().
 * OnModelCreating declares the keys, most of whose names do not follow EF's Id or TypeNameId
 * convention, then the relationships through the navigation properties and foreign keys. Last, it
 * maps FuncionarioPosicaoAtivo to a SQL query that picks each employee's current position.
 * BaseGeraLogRepositorio writes its audit rows to the Log set.
 */
using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Views;

namespace ValriRex.Foco.Backend.Repositorios;

/// <summary>
/// The back end's database. The schema comes from this model (EnsureCreated); table and column
/// names are those of the entities.
/// </summary>
public class FocoContext : DbContext
{
    public FocoContext(DbContextOptions<FocoContext> options) : base(options)
    {
    }

    public DbSet<Aspnetuser> Aspnetuser => Set<Aspnetuser>();
    public DbSet<Cargo> Cargo => Set<Cargo>();
    public DbSet<Cidade> Cidade => Set<Cidade>();
    public DbSet<Departamento> Departamento => Set<Departamento>();
    public DbSet<Empresa> Empresa => Set<Empresa>();
    public DbSet<EmpresaCargo> EmpresaCargo => Set<EmpresaCargo>();
    public DbSet<EmpresaDepartamento> EmpresaDepartamento => Set<EmpresaDepartamento>();
    public DbSet<Escolaridade> Escolaridade => Set<Escolaridade>();
    public DbSet<Estado> Estado => Set<Estado>();
    public DbSet<EstadoCivil> EstadoCivil => Set<EstadoCivil>();
    public DbSet<Funcionario> Funcionario => Set<Funcionario>();
    public DbSet<FuncionarioDependenteTipo> FuncionarioDependenteTipo => Set<FuncionarioDependenteTipo>();
    public DbSet<FuncionarioFerias> FuncionarioFerias => Set<FuncionarioFerias>();
    public DbSet<FuncionarioPosicao> FuncionarioPosicao => Set<FuncionarioPosicao>();
    /// <summary>
    /// Rows come from the SQL query configured below, not from a table.
    /// </summary>
    public DbSet<FuncionarioPosicaoAtivo> FuncionarioPosicaoAtivo => Set<FuncionarioPosicaoAtivo>();
    public DbSet<Funcionariovaletransporte> Funcionariovaletransporte => Set<Funcionariovaletransporte>();
    public DbSet<Funcionariovaletransportetipocartao> Funcionariovaletransportetipocartao => Set<Funcionariovaletransportetipocartao>();
    /// <summary>
    /// BaseGeraLogRepositorio adds its audit rows through this set.
    /// </summary>
    public DbSet<Log> Log => Set<Log>();
    public DbSet<Notificacao> Notificacao => Set<Notificacao>();
    public DbSet<NotificacaoTipo> NotificacaoTipo => Set<NotificacaoTipo>();
    public DbSet<Pais> Pais => Set<Pais>();
    public DbSet<Permissao> Permissao => Set<Permissao>();
    public DbSet<Recargavaletransporte> Recargavaletransporte => Set<Recargavaletransporte>();
    public DbSet<Recargavaletransporteitem> Recargavaletransporteitem => Set<Recargavaletransporteitem>();
    public DbSet<Sexo> Sexo => Set<Sexo>();
    public DbSet<UsuarioPerfil> UsuarioPerfil => Set<UsuarioPerfil>();
    public DbSet<UsuarioPerfilNotificacao> UsuarioPerfilNotificacao => Set<UsuarioPerfilNotificacao>();
    public DbSet<UsuarioPerfilPermissao> UsuarioPerfilPermissao => Set<UsuarioPerfilPermissao>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // These keys must be named because, apart from Aspnetuser.Id, none matches EF's Id or
        // TypeNameId convention; Idcargo, for example, is not CargoId.
        modelBuilder.Entity<Aspnetuser>().HasKey(e => e.Id);
        modelBuilder.Entity<Cargo>().HasKey(e => e.Idcargo);
        modelBuilder.Entity<Cidade>().HasKey(e => e.Idcidade);
        modelBuilder.Entity<Departamento>().HasKey(e => e.Iddepartamento);
        modelBuilder.Entity<Empresa>().HasKey(e => e.Idemp);
        // EnderecoPessoa has no set here; it enters the model through Funcionario's navigation,
        // and this line gives it its key.
        modelBuilder.Entity<EnderecoPessoa>().HasKey(e => e.Idenderecopessoa);
        modelBuilder.Entity<Escolaridade>().HasKey(e => e.Idescolaridade);
        modelBuilder.Entity<Estado>().HasKey(e => e.Idestado);
        modelBuilder.Entity<EstadoCivil>().HasKey(e => e.Idestadocivil);
        modelBuilder.Entity<FuncionarioDependenteTipo>().HasKey(e => e.Iddependentetipo);
        modelBuilder.Entity<FuncionarioPosicao>().HasKey(e => e.Idfuncionarioposicao);
        modelBuilder.Entity<Funcionariovaletransportetipocartao>().HasKey(e => e.Idtipocartao);
        modelBuilder.Entity<Log>().HasKey(e => e.Idlog);
        modelBuilder.Entity<NotificacaoTipo>().HasKey(e => e.IdTipoNotificacao);
        modelBuilder.Entity<Pais>().HasKey(e => e.Idpais);
        modelBuilder.Entity<Permissao>().HasKey(e => e.Idpermissao);
        // A text key gets no generated value, so each Sexo must be given its IdSexo.
        modelBuilder.Entity<Sexo>().HasKey(e => e.IdSexo);
        modelBuilder.Entity<Recargavaletransporteitem>().HasKey(e => e.Idrecargaitem);

        modelBuilder.Entity<EmpresaCargo>(entity =>
        {
            entity.HasKey(e => e.Idempcargo);
            // Empresa has no collection back, hence WithMany() without an argument; Idemp and
            // Idcargo are non-nullable ints, so both relationships are required.
            entity.HasOne(e => e.IdempNavigation).WithMany().HasForeignKey(e => e.Idemp);
            entity.HasOne(e => e.IdcargoNavigation).WithMany(e => e.Empresacargos).HasForeignKey(e => e.Idcargo);
        });

        modelBuilder.Entity<EmpresaDepartamento>(entity =>
        {
            entity.HasKey(e => e.Idempdepartamento);
            // Same shape as EmpresaCargo.
            entity.HasOne(e => e.IdempNavigation).WithMany().HasForeignKey(e => e.Idemp);
            entity.HasOne(e => e.IddepartamentoNavigation).WithMany(e => e.Empresadepartamentos).HasForeignKey(e => e.Iddepartamento);
        });

        modelBuilder.Entity<Notificacao>(entity =>
        {
            entity.HasKey(e => e.IdNotificacao);
            // IdTipoNotificacao is nullable, so a notification may have no type.
            entity.HasOne(e => e.IdTipoNotificacaoNavigation).WithMany().HasForeignKey(e => e.IdTipoNotificacao);
        });

        modelBuilder.Entity<UsuarioPerfil>(entity =>
        {
            entity.HasKey(e => e.Idperfil);
            // Configured from the profile side: Aspnetuser.Idperfil is the foreign key, and
            // Aspnetuser has no navigation back.
            entity.HasMany(e => e.Usuarios).WithOne().HasForeignKey(e => e.Idperfil);
        });

        modelBuilder.Entity<UsuarioPerfilPermissao>(entity =>
        {
            entity.HasKey(e => e.Idusuarioperfilpermissao);
            // Both links are optional, as Idperfil and Idpermissao are nullable; Permissao keeps
            // the inverse collection, UsuarioPerfil does not.
            entity.HasOne(e => e.IdperfilNavigation).WithMany().HasForeignKey(e => e.Idperfil);
            entity.HasOne(e => e.IdpermissaoNavigation).WithMany(e => e.Usuarioperfilpermissaos).HasForeignKey(e => e.Idpermissao);
        });

        modelBuilder.Entity<UsuarioPerfilNotificacao>(entity =>
        {
            entity.HasKey(e => e.IdPerfilNotificacao);
            // Two optional links with no inverse collections.
            entity.HasOne(e => e.IdPerfilNavigation).WithMany().HasForeignKey(e => e.IdPerfil);
            entity.HasOne(e => e.IdTipoNotificacaoNavigation).WithMany().HasForeignKey(e => e.IdTipoNotificacao);
        });

        modelBuilder.Entity<Recargavaletransporte>(entity =>
        {
            entity.HasKey(e => e.Idrecarga);
            entity.HasOne(e => e.IdempNavigation).WithMany().HasForeignKey(e => e.Idemp);
            // The creator links to Aspnetuser by Idusuariocriacao.
            entity.HasOne(e => e.IdusuariocriacaoNavigation).WithMany().HasForeignKey(e => e.Idusuariocriacao);
            // Items point back only by their Idrecarga, having no navigation of their own.
            entity.HasMany(e => e.Recargavaletransporteitems).WithOne().HasForeignKey(e => e.Idrecarga);
        });

        modelBuilder.Entity<Funcionariovaletransporte>(entity =>
        {
            entity.HasKey(e => e.Idfuncionariovaletransporte);
            // Optional link; Funcionario has no collection of cards.
            entity.HasOne(e => e.IdfuncionarioNavigation).WithMany().HasForeignKey(e => e.Idfuncionario);
        });

        modelBuilder.Entity<FuncionarioFerias>(entity =>
        {
            entity.HasKey(e => e.IdFuncionarioFerias);
            entity.HasOne(e => e.IdFuncionarioNavigation).WithMany().HasForeignKey(e => e.IdFuncionario);
        });

        modelBuilder.Entity<Funcionario>(entity =>
        {
            entity.HasKey(e => e.Idfuncionario);
            // One-to-one with the foreign key on the query entity:
            // FuncionarioPosicaoAtivo.Idfuncionario is both its key and the link, so an employee
            // matches at most one current-position row.
            entity.HasOne(e => e.FuncionarioPosicaoAtivoNavigation).WithOne().HasForeignKey<FuncionarioPosicaoAtivo>(e => e.Idfuncionario);
        });

        // Each employee's current position: the row with the latest start not after now (on a tie,
        // the latest row).
        modelBuilder.Entity<FuncionarioPosicaoAtivo>(entity =>
        {
            entity.HasKey(e => e.Idfuncionario);
            // As a query-mapped entity, it gets no table from EnsureCreated. The query names
            // FuncionarioPosicao and its columns directly, so renaming that set or those
            // properties needs the same change here. Example: an employee with rows starting on
            // days 1, 10 and 40, read on day 20, gets the day-10 row. Rows with a null Datainicio
            // never qualify. CURRENT_TIMESTAMP is the database server's clock.
            entity.ToSqlQuery(
                @"SELECT p.Idfuncionario, p.Idemp FROM FuncionarioPosicao p
                  WHERE p.Datainicio <= CURRENT_TIMESTAMP AND NOT EXISTS (
                      SELECT 1 FROM FuncionarioPosicao o
                      WHERE o.Idfuncionario = p.Idfuncionario AND o.Datainicio <= CURRENT_TIMESTAMP
                        AND (o.Datainicio > p.Datainicio OR (o.Datainicio = p.Datainicio AND o.Idfuncionarioposicao > p.Idfuncionarioposicao)))");
        });
    }
}
