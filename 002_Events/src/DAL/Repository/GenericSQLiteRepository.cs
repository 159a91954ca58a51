/*
 * Implements a per-type SQLite repository over the connection of an SQLiteUnitOfWork, routing
 * reads through the shared identity map. The first access to Connection also runs CreateTable for
 * T, and Dispose only drops the reference, so a later access fetches the connection and runs
 * CreateTable again. Reads fill the map's cached table from Connection.Table on a miss. Add,
 * AddOrUpdate and Delete go straight to the connection without touching the map, while DeleteAll
 * clears the map entry before issuing a DELETE.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Events.Domain.Entities;

namespace Events.DAL.Repository
{
    public class GenericSQLiteRepository<T> : IRepository<T> where T : class, IEntity, new()
    {
        private ISQLiteConnection _realConnection;
        IIdentityMap identityMap;

        public GenericSQLiteRepository(IUnitOfWork session)
        {
            identityMap = Mvx.GetSingleton<IIdentityMap>();
            // Any session that is not an SQLiteUnitOfWork, including null, is rejected here.
            if ((Session = session as SQLiteUnitOfWork) == null)
            {
                throw new ArgumentException("session must be SQLiteUnitOfWork");
            }
        }

        private ISQLiteConnection Connection
        {
            get
            {
                if (_realConnection == null)
                {
                    _realConnection = Session.Connection;
                    _realConnection.CreateTable<T>();
                
                }
                return _realConnection;
            }
            set { _realConnection = value; }
        }

        private SQLiteUnitOfWork session;
        private SQLiteUnitOfWork Session
        {
            get { return session; }
            set { session = value; }
        }

        public event EventHandler RepositoryUpdated;

        public void AddOrUpdate(T w)
        {
            // OR REPLACE makes this an upsert: a row with the same key is replaced instead of
            // raising a constraint error.
            Connection.Insert(w, "OR REPLACE", typeof(T));
        }

        public void Add(T w)
        {
            Connection.Insert(w, typeof(T));
        }

        public void Delete(T entity)
        {
            Connection.Delete(entity);
        }

        IEnumerable<T> Table
        {
            get
            {
                return identityMap.GetTable<T>(() => Connection.Table<T>());
            }
        }

        public T FindById(int id)
        {
            // Checks the cache first; on a miss, Table loads the whole table into the map and then
            // scans it for the id, returning null if none match.
            var entity = identityMap.Find<T>(id);
            if (entity == null)
            {
                entity = Table.Where(e => e.Id == id).FirstOrDefault();
            }

            return entity;
        }

        public IEnumerable<T> All
        {
            get { return Table; }
        }
        public System.Collections.IEnumerable AllList { get { return All.ToListWithCheckExists(); } }
        public void Dispose()
        {
            Connection = null;
        }
        public void DeleteAll()
        {
            identityMap.Clear<T>();
            // The table name comes from the mapping for T, so the DELETE targets the same table
            // that CreateTable made.
            var info = Connection.GetMapping(typeof(T));

            Connection.Execute(string.Format("DELETE FROM {0}", info.TableName));
        }
    }
    public static class EnumerableExt
    {
        /// <summary>
        /// Only materializes the sequence; the constraint limits its use to entity types.
        /// </summary>
        public static List<TSource> ToListWithCheckExists<TSource>(this IEnumerable<TSource> source) where TSource : class, IEntity, new()
        {
            return source.ToList();
        }
    }
}
