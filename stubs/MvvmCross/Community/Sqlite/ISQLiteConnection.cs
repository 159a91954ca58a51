// Stand-in of the MvvmCross Community Sqlite plugin's contracts, attributes and flags, as the app calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Cirrious.MvvmCross.Community.Plugins.Sqlite
{
    [Flags]
    public enum CreateFlags
    {
        None = 0,
        ImplicitPK = 1,
        ImplicitIndex = 2,
        AllImplicit = 3,
        AutoIncPK = 4,
    }

    public class TableAttribute : SQLite.TableAttribute
    {
        public TableAttribute(string name) : base(name)
        {
        }
    }

    public class IgnoreAttribute : SQLite.IgnoreAttribute
    {
    }

    public class PrimaryKeyAttribute : SQLite.PrimaryKeyAttribute
    {
    }

    public class AutoIncrementAttribute : SQLite.AutoIncrementAttribute
    {
    }

    public class ColumnInfo
    {
        public string Name { get; set; }
        public int notnull { get; set; }
    }

    public interface ITableMapping
    {
        string TableName { get; }
    }

    /// <summary>
    /// Only enumeration is offered here, unlike the plugin's table query, whose Where, OrderBy,
    /// Skip, Take and Count go into the SQL; a LINQ Where on this query reads every row of the
    /// table and filters in memory.
    /// </summary>
    public interface ITableQuery<T> : IEnumerable<T> where T : new()
    {
    }

    public interface ISQLiteCommand
    {
        int ExecuteNonQuery();
    }

    public interface ISQLiteConnectionFactory
    {
        ISQLiteConnection Create(string address);
    }

    public interface ISQLiteConnection : IDisposable
    {
        string DatabasePath { get; }
        bool TimeExecution { get; set; }
        bool Trace { get; set; }
        bool StoreDateTimeAsTicks { get; }
        TimeSpan BusyTimeout { get; set; }
        bool IsInTransaction { get; }

        ITableMapping GetMapping(Type type, CreateFlags createFlags = CreateFlags.None);
        ITableMapping GetMapping<T>();
        int DropTable<T>();
        int CreateTable<T>(CreateFlags createFlags = CreateFlags.None);
        int CreateTable(Type ty, CreateFlags createFlags = CreateFlags.None);
        int CreateIndex(string indexName, string tableName, string columnName, bool unique = false);
        int CreateIndex(string tableName, string columnName, bool unique = false);
        void CreateIndex<T>(Expression<Func<T, object>> property, bool unique = false);
        List<ColumnInfo> GetTableInfo(string tableName);
        ISQLiteCommand CreateCommand(string cmdText, params object[] ps);
        int Execute(string query, params object[] args);
        T ExecuteScalar<T>(string query, params object[] args);
        List<T> Query<T>(string query, params object[] args) where T : new();
        IEnumerable<T> DeferredQuery<T>(string query, params object[] args) where T : new();
        List<object> Query(ITableMapping map, string query, params object[] args);
        IEnumerable<object> DeferredQuery(ITableMapping map, string query, params object[] args);
        ITableQuery<T> Table<T>() where T : new();
        T Get<T>(object pk) where T : new();
        T Get<T>(Expression<Func<T, bool>> predicate) where T : new();
        T Find<T>(object pk) where T : new();
        object Find(object pk, ITableMapping map);
        T Find<T>(Expression<Func<T, bool>> predicate) where T : new();
        void BeginTransaction();
        string SaveTransactionPoint();
        void Rollback();
        void RollbackTo(string savepoint);
        void Release(string savepoint);
        void Commit();
        void RunInTransaction(Action action);
        int InsertAll(IEnumerable objects);
        int InsertAll(IEnumerable objects, string extra);
        int InsertAll(IEnumerable objects, Type objType);
        int Insert(object obj);
        int InsertOrReplace(object obj);
        int Insert(object obj, Type objType);
        int InsertOrReplace(object obj, Type objType);
        int Insert(object obj, string extra);
        int Insert(object obj, string extra, Type objType);
        int Update(object obj);
        int Update(object obj, Type objType);
        int UpdateAll(IEnumerable objects);
        int Delete(object objectToDelete);
        int Delete<T>(object primaryKey);
        int DeleteAll<T>();
        void Close();
    }
}
