/*
 * Maps the application's entities to a PostgreSQL database through Entity Framework Core. The
 * connection string is taken from configuration when each context is configured. The model fixes
 * the keys and the relations: employees to their account and roles, and declarations to their
 * goods items and guarantees.
 */
using System.Configuration;
using Microsoft.EntityFrameworkCore;
using Velvator.Model;

namespace Velvator.Data
{
    /// <summary>
    /// The application database; its connection string is "Velvator" in the program's settings.
    /// </summary>
    public class VelvatorContext : DbContext
    {
        #region Properties

        public DbSet<Employee> Employees { get; set; }

        public DbSet<UserAccount> UserAccounts { get; set; }

        public DbSet<UserRole> UserRoles { get; set; }

        public DbSet<Role> Roles { get; set; }

        public DbSet<BlackList> BlackLists { get; set; }

        public DbSet<Declaration> Declarations { get; set; }

        public DbSet<DeclGoodsItem> DeclGoodsItems { get; set; }

        public DbSet<DeclGuarantee> DeclGuarantees { get; set; }

        public DbSet<LPSLog> LPSLogs { get; set; }

        public DbSet<vDeclaration> vDeclarations { get; set; }

        #endregion

        #region Methods

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The indexer returns null when no connection string named Velvator is configured, so
            // reading ConnectionString then throws.
            optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["Velvator"].ConnectionString);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Employee>().HasKey(e => e.EmpID);
            // The account shares its key with the employee, so an employee has at most one
            // account.
            modelBuilder.Entity<UserAccount>().HasKey(a => a.EmpID);
            modelBuilder.Entity<Employee>().HasOne(e => e.UserAccount).WithOne().HasForeignKey<UserAccount>(a => a.EmpID);
            modelBuilder.Entity<Employee>().HasMany(e => e.UserRoles).WithOne().HasForeignKey(r => r.EmpID);
            // The composite key lets an employee hold each role once; a second row with the same
            // EmpID and RoleID pair is rejected.
            modelBuilder.Entity<UserRole>().HasKey(r => new { r.EmpID, r.RoleID });
            modelBuilder.Entity<BlackList>().HasKey(b => b.PartnerTIN);
            modelBuilder.Entity<Declaration>().HasKey(d => d.DID);
            modelBuilder.Entity<Declaration>().HasMany(d => d.DeclGoodsItems).WithOne().HasForeignKey(i => i.DID);
            modelBuilder.Entity<Declaration>().HasMany(d => d.DeclGuarantees).WithOne().HasForeignKey(g => g.DID);
            modelBuilder.Entity<vDeclaration>().HasKey(d => d.DID);
        }

        #endregion
    }
}
