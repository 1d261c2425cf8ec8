namespace Valravia.Task.Team.Entity
{
    using System.Data.Entity;

    /// <summary>
    /// 进行Employeesinfo查询的entity
    /// </summary>
    internal class TeamInfoEntities : DbContext
    {
        /// <summary>
        /// 获取或设置员工数据
        /// </summary>
        public DbSet<EmployeesInfo> EmployeesInfoes { get; set; }

   
    }

}
