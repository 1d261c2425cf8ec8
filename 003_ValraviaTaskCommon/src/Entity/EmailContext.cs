namespace Valravia.Task.Common.Entity
{
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration;
    using System.Data.Entity.ModelConfiguration.Conventions.Edm.Db;
    
    internal class EmailContext : DbContext
    {
        public DbSet<Email> Emails { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Keeps table names singular, so Email maps to table Email, not Emails.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }
}
