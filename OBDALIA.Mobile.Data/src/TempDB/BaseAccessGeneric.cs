/*
 * Generic create, read, update and delete operations over one entity set in the local store. Each
 * call opens and disposes its own TempDBContext. Reads go through GetQuery, which limits rows to
 * the current connection's database and username. The abstract members let a subclass supply key
 * lookup and key generation. Every operation swallows exceptions and returns null, 0 or false
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;

namespace OBDALIA.Mobile.Data.TempDB
{
    public abstract class BaseAccessGeneric<TSet, TKey> : BaseAccess
        where TSet : BaseUserClass
    {
        /// <summary>
        /// Returns a compiled Func, not an Expression. Applying it to an IQueryable binds to the
        /// in-memory LINQ overload, so the owner-filtered rows are loaded and then matched in
        /// memory.
        /// </summary>
        protected abstract Func<TSet, bool> GetIDFunction(TKey id);
        /// <summary>
        /// Must assign the new key to both the entity and the out id before the row is added.
        /// </summary>
        protected abstract void SetCreateColumns(TSet set, out TKey id);
        protected abstract void SetUpdateColumns(TSet set);

        protected ConnectionState _connectionState { get; private set; }

        public BaseAccessGeneric(ConnectionState connectionState) 
        {
            _connectionState = connectionState;
        }

        /// <summary>
        /// Returns null, not an empty sequence, when the query throws.
        /// </summary>
        public IEnumerable<TSet> Get()
        {
            IEnumerable<TSet> list = null;

            try
            {
                using (TempDBContext context = new TempDBContext(_contextOptions))
                {
                    list = GetQuery(context).ToList();
                }
            }
#pragma warning disable CS0168 // Variable ist deklariert, wird aber nie verwendet.
            catch(Exception e)
#pragma warning restore CS0168 // Variable ist deklariert, wird aber nie verwendet.
            {
                
            }

            return list;
        }

        /// <summary>
        /// Returns null both when no owned row has the key and when the query fails.
        /// </summary>
        public TSet Get(TKey id)
        {
            TSet set = null;

            try
            {
                using (TempDBContext context = new TempDBContext(_contextOptions))
                {
                    set = GetQuery(context).FirstOrDefault(GetIDFunction(id));
                }
            }
#pragma warning disable CS0168 // Variable ist deklariert, wird aber nie verwendet.
            catch (Exception e)
#pragma warning restore CS0168 // Variable ist deklariert, wird aber nie verwendet.
            {

            }

            return set;
        }

        public int GetCount()
        {
            int count = 0;

            try
            {
                using (TempDBContext context = new TempDBContext(_contextOptions))
                {
                    count = GetQuery(context).Count();
                }
            }
#pragma warning disable CS0168 // Variable ist deklariert, wird aber nie verwendet.
            catch (Exception e)
#pragma warning restore CS0168 // Variable ist deklariert, wird aber nie verwendet.
            {

            }

            return count;
        }

        /// <summary>
        /// The owner columns and timestamps are set, then the subclass assigns the key. On a failed
        /// save the out id may still hold the generated key while the method returns false.
        /// </summary>
        public bool Create(TSet set, out TKey id)
        {
            bool created = false;
            id = default(TKey);

            try
            {
                using (TempDBContext context = new TempDBContext(_contextOptions))
                {
                    SetBaseCreateColumns(set, out id);

                    context.Set<TSet>().Add(set);
                    created = context.SaveChanges() > 0;
                }
            }
#pragma warning disable CS0168 // Variable ist deklariert, wird aber nie verwendet.
            catch (Exception e)
#pragma warning restore CS0168 // Variable ist deklariert, wird aber nie verwendet.
            {

            }

            return created;
        }

        /// <summary>
        /// DbSet.Update attaches the entity and marks all of its columns modified, so the row named
        /// by the entity's key is overwritten in full. Only LastEditDate and the subclass's update
        /// columns are refreshed here.
        /// </summary>
        public bool Update(TSet set)
        {
            bool updated = false;

            try
            {
                using (TempDBContext context = new TempDBContext(_contextOptions))
                {
                    SetBaseUpdateColumns(set);

                    GetDB(context).Update(set);

                    updated = context.SaveChanges() > 0;
                }
            }
#pragma warning disable CS0168 // Variable ist deklariert, wird aber nie verwendet.
            catch (Exception e)
#pragma warning restore CS0168 // Variable ist deklariert, wird aber nie verwendet.
            {

            }

            return updated;
        }

        public bool Delete(TKey id)
        {
            bool deleted = false;

            try
            {
                using (TempDBContext context = new TempDBContext(_contextOptions))
                {
                    // Get(id) loads the row in its own separate context, so the entity is detached
                    // and Remove attaches it here. If the row is missing, Remove receives null,
                    // throws, and the method returns false.
                    GetDB(context).Remove(Get(id));
                    deleted = context.SaveChanges() > 0;
                }
            }
#pragma warning disable CS0168 // Variable ist deklariert, wird aber nie verwendet.
            catch (Exception e)
#pragma warning restore CS0168 // Variable ist deklariert, wird aber nie verwendet.
            {

            }
            
            return deleted;
        }

        /// <summary>
        /// Stamps ownership from the connection state. CreateDate uses local time, and LastEditDate
        /// starts equal to it.
        /// </summary>
        private void SetBaseCreateColumns(TSet set, out TKey id)
        {
            set.DataBase = _connectionState.Database;
            set.UserName = _connectionState.Username;
            set.CreateDate = DateTime.Now;
            set.LastEditDate = set.CreateDate;

            SetCreateColumns(set, out id);
        }

        private void SetBaseUpdateColumns(TSet set)
        {
            set.LastEditDate = DateTime.Now;

            SetUpdateColumns(set);
        }

        protected DbSet<TSet> GetDB(TempDBContext context)
        {
            return context.Set<TSet>();
        }

        /// <summary>
        /// Every read and delete is scoped through this filter, so rows written under another
        /// database or username are invisible here.
        /// </summary>
        protected IQueryable<TSet> GetQuery(TempDBContext context)
        {
            return GetDB(context).Where(x => x.DataBase == _connectionState.Database && x.UserName == _connectionState.Username);
        }

    }
}
