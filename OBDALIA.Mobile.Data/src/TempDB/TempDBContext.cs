/*
 * EF Core context for the local store; States is its only declared entity set, and the model comes
 * from conventions and the data annotations on the entity classes.
 */
using Microsoft.EntityFrameworkCore;

namespace OBDALIA.Mobile.Data.TempDB
{
    public class TempDBContext : DbContext
    {
        /// <summary>
        /// Takes the non-generic options type, so the DbContextOptions&lt;TempDBContext&gt; built
        /// in BaseAccess can be passed directly.
        /// </summary>
        public TempDBContext(DbContextOptions options) : base(options)
        {

        }

        public DbSet<State> States { get; set; }


        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);
        }
    }
}
