/*
 * Exercises the state store end to end in a throwaway working directory. A StateAccess bound to
 * one user and database creates a row, reads it back, updates it and deletes it. Accesses bound to
 * another user or another database must neither see nor delete that row. The test also expects the
 * store to write state.db into the current directory and to report no database once its only row
 * is gone.
 */
using System;
using System.IO;
using System.Linq;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.Data.TempDB;
using Xunit;

namespace OBDALIA.Mobile.Tests.Data
{
    public class TempDBTests
    {
        [Fact]
        public void StateAccess_CreatesReadsUpdatesAndDeletesRowsOfItsOwnUserAndDatabase()
        {
            // The store places its file relative to the current directory, so the test switches
            // into a fresh temp directory and restores the old one in finally, even when an
            // assertion fails, because the working directory is shared by the whole process.
            string previous = Directory.GetCurrentDirectory();
            string directory = Directory.CreateTempSubdirectory().FullName;
            Directory.SetCurrentDirectory(directory);
            try
            {
                // Only the user name and database of the ConnectionState matter for visibility
                // below: the same row is hidden from LAGER2 on DEMO and from LAGER1 on TEST.
                var access = new StateAccess(new ConnectionState("LAGER1", "DEMO", 1, "session", "de"));
                Assert.True(access.IsDBCreated());
                Assert.True(File.Exists(Path.Combine(directory, "state.db")));

                Assert.True(access.Create(new State { Area = "StockManagement", Controller = "StockTransfer", Action = "Single", ModelName = "Model", Value = "1" }, out Guid id));
                var state = access.Get(id);
                Assert.Equal("1", state.Value);
                Assert.Equal(("DEMO", "LAGER1"), (state.DataBase, state.UserName));
                // A fresh row has equal create and last-edit stamps; after Update only the
                // last-edit stamp must move ahead.
                Assert.Equal(state.CreateDate, state.LastEditDate);
                Assert.Equal(id, access.Get().Single().StateID);

                state.Value = "2";
                Assert.True(access.Update(state));
                var updated = access.Get(id);
                Assert.Equal("2", updated.Value);
                Assert.True(updated.LastEditDate > updated.CreateDate);

                var otherUser = new StateAccess(new ConnectionState("LAGER2", "DEMO", 1, "session", "de"));
                var otherDatabase = new StateAccess(new ConnectionState("LAGER1", "TEST", 1, "session", "de"));
                Assert.Null(otherUser.Get(id));
                Assert.Empty(otherDatabase.Get());
                // A delete by another user returns false and leaves the row alone, so the owner
                // still counts 1.
                Assert.False(otherUser.Delete(id));
                Assert.Equal(1, access.GetCount());

                Assert.True(access.Delete(id));
                Assert.Null(access.Get(id));
                Assert.Equal(0, access.GetCount());
                Assert.False(access.IsDBCreated());
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
                // The previous directory is restored first so the process no longer stands inside
                // the directory it deletes; the recursive delete removes state.db with it.
                Directory.Delete(directory, true);
            }
        }
    }
}
