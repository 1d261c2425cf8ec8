namespace Valravia.Task.Team.Entity
{
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions.Edm.Db;

    /// <summary>
    /// zhe shi db
    /// </summary>
    public class Tfs_AutoNotifyEntities : DbContext
    {
        /// <summary>
        /// the shelveset table
        /// </summary>
        public DbSet<ShelveInfo> ShelveInfos { get; set; }

        /// <summary>
        /// write how to do creating 
        /// </summary>
        /// <param name="modelBuilder"></param>
        protected override void OnModelCreating(System.Data.Entity.ModelConfiguration.ModelBuilder modelBuilder)
        {
            // Without this, Entity Framework would map ShelveInfo to a pluralized table name
            // instead of one named after the class.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
        
    }

}
