/*
 * An Entity Framework Core context over a single SQLite file, plus a static factory. The
 * connection string comes from the HesabdariDB entry of the configuration file, or defaults to
 * Billing.db. A relative data source is resolved against the program's base directory, so it does
 * not depend on the working directory. Each context and each OpenConnection call uses that one
 * static string. EnsureDatabase creates the schema and seeds it only when the file is new.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace ALSARIA.Entity
{
    public class HesabdariDBDataContext : DbContext
    {
        /// <summary>
        /// Read from the HesabdariDB connection string of App.config; a relative database file is
        /// taken next to the program.
        /// </summary>
        public static string ConnectionString { get; set; } = ResolveConnectionString(ConfigurationManager.ConnectionStrings["HesabdariDB"]?.ConnectionString ?? "Data Source=Billing.db");

        /// <summary>
        /// Example: a data source of Billing.db becomes Billing.db inside the base directory, while
        /// an absolute path is kept as written. Other keywords in the string pass through the
        /// builder unchanged.
        /// </summary>
        static string ResolveConnectionString(string cs)
        {
            var builder = new SqliteConnectionStringBuilder(cs);
            if (!Path.IsPathRooted(builder.DataSource))
                builder.DataSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, builder.DataSource);
            return builder.ToString();
        }

        public DbSet<Karbar> Karbaran { get; set; }
        public DbSet<Domain> Domains { get; set; }
        public DbSet<Finance_Cycle> Finance_Cycles { get; set; }
        public DbSet<Organization> Organizations { get; set; }
        public DbSet<Kala> Kalas { get; set; }
        public DbSet<HesabhayeTafsili> HesabhayeTafsilis { get; set; }
        public DbSet<OtherProperty> OtherProperties { get; set; }
        public DbSet<Contract> Contracts { get; set; }
        public DbSet<ContractItem> ContractItems { get; set; }
        public DbSet<ContractProperty> ContractProperties { get; set; }
        public DbSet<Billing> Billings { get; set; }
        public DbSet<BillingItem> BillingItems { get; set; }
        public DbSet<BillingProperty> BillingProperties { get; set; }
        public DbSet<Bargeh> Bargehs { get; set; }
        public DbSet<BargehDetail> BargehDetails { get; set; }
        public DbSet<Voucher> Vouchers { get; set; }
        public DbSet<Report> Reports { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // This runs once for each new context, so changing ConnectionString affects only
            // contexts created afterwards.
            optionsBuilder.UseSqlite(ConnectionString);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Inserts must supply each Domain ID, because the database will not number these rows.
            modelBuilder.Entity<Domain>().Property(a => a.ID).ValueGeneratedNever();
            // Each HasMany ties a parent's list to the child's integer key column. WithOne()
            // without an argument means the child has no navigation property back to its parent.
            modelBuilder.Entity<Contract>().HasMany(a => a.ContractItems).WithOne().HasForeignKey(a => a.Con_ID);
            modelBuilder.Entity<Contract>().HasMany(a => a.ContractProperties).WithOne().HasForeignKey(a => a.Con_ID);
            modelBuilder.Entity<Billing>().HasMany(a => a.BillingItems).WithOne().HasForeignKey(a => a.Bil_ID);
            modelBuilder.Entity<Billing>().HasMany(a => a.BillingProperties).WithOne().HasForeignKey(a => a.Bil_ID);
            modelBuilder.Entity<Bargeh>().HasMany(a => a.BargehDetails).WithOne().HasForeignKey(a => a.Bar_ID);
        }

        /// <summary>یک اتصال باز به همان پایگاه داده</summary>
        public static DbConnection OpenConnection()
        {
            // The caller owns the opened connection and must dispose it; frmBase.GetCnn passes
            // that duty on to its own caller.
            var cnn = new SqliteConnection(ConnectionString);
            cnn.Open();
            return cnn;
        }
    }

    public static class Global
    {
        public static HesabdariDBDataContext GetDB()
        {
            // Every call makes a new context, so callers never share change tracking.
            return new HesabdariDBDataContext();
        }

        /// <summary>
        /// Creates the database file with its seed data when it does not exist yet.
        /// </summary>
        public static void EnsureDatabase()
        {
            using (var db = GetDB())
            {
                // EnsureCreated returns true only when it has just created the database, so
                // SeedData.Fill runs only on a new file. An existing database is left as it is,
                // even if its schema differs from the model.
                if (db.Database.EnsureCreated())
                    SeedData.Fill(db);
            }
        }
    }
}
