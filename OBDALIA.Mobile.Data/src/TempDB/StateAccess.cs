/*
 * Key handling for State rows: each new row gets a fresh Guid made on the client before insert,
 * and updates need nothing beyond the base timestamp.
 */
using System;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;

namespace OBDALIA.Mobile.Data.TempDB
{
    public class StateAccess : BaseAccessGeneric<State, Guid>
    {
        public StateAccess(ConnectionState connectionState) : base(connectionState)
        {

        }

        protected override Func<State, bool> GetIDFunction(Guid id)
        {
            return x => x.StateID == id;
        }

        protected override void SetCreateColumns(State set, out Guid id)
        {
            // The key is created here and not by the database, so Create can return it through the
            // out parameter before SaveChanges runs.
            id = Guid.NewGuid();
            set.StateID = id;
        }

        protected override void SetUpdateColumns(State set)
        {
            
        }
    }
}
