/*
 * Opens the local SQLite store in the file state.db, resolved against the process's working
 * directory. Derived access classes reuse the prepared options for each short-lived context.
 */
using System;
using Microsoft.EntityFrameworkCore;
namespace OBDALIA.Mobile.Data.TempDB
{
    public class BaseAccess
    {
        protected DbContextOptions<TempDBContext> _contextOptions;

        public BaseAccess()
        {
            var optionsBuilder = new DbContextOptionsBuilder<TempDBContext>();
            _contextOptions = optionsBuilder.UseSqlite("Data Source=state.db").Options;
        }


        /// <summary>
        /// The result comes from EnsureCreated, so it is true only when this call created the
        /// schema. It is false when the database already existed and also when an exception was
        /// swallowed.
        /// </summary>
        public bool IsDBCreated()
        {
            bool created = false;

            try
            {
                using (TempDBContext context = new TempDBContext(_contextOptions))
                {
                    created = context.Database.EnsureCreated();
                }
            }
#pragma warning disable CS0168 // Variable ist deklariert, wird aber nie verwendet.
            catch (Exception e)
#pragma warning restore CS0168 // Variable ist deklariert, wird aber nie verwendet.
            {

            }

            return created;

        }
    }
}
