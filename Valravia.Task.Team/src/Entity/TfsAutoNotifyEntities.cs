using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace Valravia.Task.Team.Entity
{
    /// <summary>
    /// 数据库上下文
    /// </summary>
    internal class TfsAutoNotifyEntities : DbContext
    {
        /// <summary>
        /// 搁置集信息
        /// </summary>
        public DbSet<ShelveInfo> ShelveInfoes { get; set; }

        /// <summary>
        /// 员工信息
        /// </summary>
        public DbSet<Employee> EmployeesInfoes { get; set; }

        /// <summary>
        /// 变更集信息
        /// </summary>
        public DbSet<ChangesetInfo> ChangeSetInfoes { get; set; }

        /// <summary>
        /// 工作项信息
        /// </summary>
        public DbSet<WorkItemInfo> WorkItemInfoes { get; set; }

        /// <summary>
        /// 常量
        /// </summary>
        public DbSet<Constant> Constants { get; set; }

        /// <summary>
        /// 表名不使用复数形式
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this, tables map to pluralized names of the entity classes, not to the class
            // names themselves.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }
}
