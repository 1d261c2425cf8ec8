/*
 * An Entity Framework context that exposes employee records and shelve records as sets for
 * querying and saving.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Valravia.Common
{
    public class Tfs_AutoNotifyEntities : DbContext
    {
        public DbSet<EmployeesInfo> EmployeesInfos { get; set; }
        public DbSet<ShelveInfo> ShelveInfos { get; set; }
    }
}
