/*
 * Entity Framework context over the Email rows. Removing the pluralizing convention maps the
 * entity to a singular, class-named table.
 */
namespace Valravia.Task.Common.Entity
{
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    internal class EmailContext : DbContext
    {
        public DbSet<Email> Emails { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }
}
