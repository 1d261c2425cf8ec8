/*
 * Entity Framework context that exposes employee, shelve, email and log records as queryable sets.
 */
using System.Collections.Generic;
using System.Data.Entity;

namespace Valravia.Task.Common
{
    public class Tfs_AutoNotifyEntities : DbContext
    {
        public DbSet<EmployeesInfo> EmployeesInfos { get; set; }
        public DbSet<ShelveInfo> ShelveInfos { get; set; }
        public DbSet<Email> Emails { get; set; }
        public DbSet<Log> Logs { get; set; }

        protected override void OnModelCreating(System.Data.Entity.ModelConfiguration.ModelBuilder modelBuilder)
        {
            // Without this, tables would get pluralized names; removing it maps each entity to a
            // table named exactly like its class, such as Log rather than Logs.
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.Edm.Db.PluralizingTableNameConvention>();
        }
    }
}
