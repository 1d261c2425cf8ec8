/*
 * Entity Framework context holding the Log rows that the static logger saves.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;


namespace Valravia.Logger.Entity
{
    class LogContext:DbContext
    {
        public DbSet<Log> Logs { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Keeps the table name singular, Log rather than Logs.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }
}
