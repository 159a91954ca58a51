// Stand-in of the MvvmCross Community Sqlite plugin: ISQLiteConnection handed on to sqlite-net-pcl's SQLiteConnection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins;
using Cirrious.MvvmCross.Plugins.File;

namespace Cirrious.MvvmCross.Community.Plugins.Sqlite
{
    public class SQLiteConnectionAdapter : ISQLiteConnection
    {
        private readonly SQLite.SQLiteConnection _connection;

        public SQLiteConnectionAdapter(string databasePath)
        {
            _connection = new SQLite.SQLiteConnection(databasePath, false);
        }

        /// <summary>
        /// sqlite-net only honours its own PrimaryKey/AutoIncrement types, so this plugin's ones become the
        /// matching CreateFlags (they stand on the "Id" property); the mapping is then cached under those flags.
        /// </summary>
        private SQLite.TableMapping Map(Type type, CreateFlags createFlags = CreateFlags.None)
        {
            foreach (var property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                // Only a property named Id, in any case, gets its PrimaryKey and AutoIncrement
                // turned into flags, and sqlite-net's implicit key is also Id, so these attributes
                // on any other property make no key here, unlike the plugin, which honours them on
                // any property.
                if (!string.Equals(property.Name, "Id", StringComparison.OrdinalIgnoreCase))
                    continue;
                if (Attribute.IsDefined(property, typeof(PrimaryKeyAttribute), true))
                    createFlags |= CreateFlags.ImplicitPK;
                if (Attribute.IsDefined(property, typeof(AutoIncrementAttribute), true))
                    createFlags |= CreateFlags.AutoIncPK;
            }
            var mapping = _connection.GetMapping(type, (SQLite.CreateFlags)createFlags);
            MapNonPublicSetters(mapping);
            return mapping;
        }

        /// <summary>
        /// The plugin's sqlite-net mapped public properties whose setter is not public (e.g. "{ get; internal set; }");
        /// sqlite-net-pcl skips them, so they are added to the cached mapping (and its insert columns) before its first use.
        /// </summary>
        private static void MapNonPublicSetters(SQLite.TableMapping mapping)
        {
            var extra = mapping.MappedType.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.SetMethod != null && !p.SetMethod.IsPublic && !Attribute.IsDefined(p, typeof(SQLite.IgnoreAttribute), true)
                    && mapping.FindColumnWithPropertyName(p.Name) == null)
                .Select(p => new SQLite.TableMapping.Column(new NonPublicSetterProperty(p), mapping.CreateFlags))
                .ToArray();
            if (extra.Length == 0)
                return;
            typeof(SQLite.TableMapping).GetProperty("Columns").SetValue(mapping, mapping.Columns.Concat(extra).ToArray());
            // Inserts read their own column lists, made with the mapping.
            typeof(SQLite.TableMapping).GetField("_insertColumns", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(mapping, mapping.Columns.Where(c => !c.IsAutoInc).ToArray());
            typeof(SQLite.TableMapping).GetField("_insertOrReplaceColumns", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(mapping, mapping.Columns.ToArray());
        }

        /// <summary>
        /// Hands sqlite-net the property's non-public setter where it asks for the public one.
        /// </summary>
        private sealed class NonPublicSetterProperty : PropertyInfo
        {
            private readonly PropertyInfo _inner;

            public NonPublicSetterProperty(PropertyInfo inner) { _inner = inner; }

            public override PropertyAttributes Attributes { get { return _inner.Attributes; } }
            public override bool CanRead { get { return true; } }
            public override bool CanWrite { get { return true; } }
            public override Type PropertyType { get { return _inner.PropertyType; } }
            public override Type DeclaringType { get { return _inner.DeclaringType; } }
            public override string Name { get { return _inner.Name; } }
            public override Type ReflectedType { get { return _inner.ReflectedType; } }
            public override IEnumerable<CustomAttributeData> CustomAttributes { get { return _inner.CustomAttributes; } }
            public override MethodInfo[] GetAccessors(bool nonPublic) { return _inner.GetAccessors(true); }
            public override MethodInfo GetGetMethod(bool nonPublic) { return _inner.GetGetMethod(true); }
            public override MethodInfo GetSetMethod(bool nonPublic) { return _inner.GetSetMethod(true); }
            public override ParameterInfo[] GetIndexParameters() { return _inner.GetIndexParameters(); }
            public override object GetValue(object obj, BindingFlags invokeAttr, Binder binder, object[] index, System.Globalization.CultureInfo culture) { return _inner.GetValue(obj, invokeAttr, binder, index, culture); }
            public override void SetValue(object obj, object value, BindingFlags invokeAttr, Binder binder, object[] index, System.Globalization.CultureInfo culture) { _inner.SetValue(obj, value, invokeAttr, binder, index, culture); }
            public override object[] GetCustomAttributes(bool inherit) { return _inner.GetCustomAttributes(inherit); }
            public override object[] GetCustomAttributes(Type attributeType, bool inherit) { return _inner.GetCustomAttributes(attributeType, inherit); }
            public override bool IsDefined(Type attributeType, bool inherit) { return _inner.IsDefined(attributeType, inherit); }
        }

        public string DatabasePath { get { return _connection.DatabasePath; } }
        public bool TimeExecution { get { return _connection.TimeExecution; } set { _connection.TimeExecution = value; } }
        public bool Trace { get { return _connection.Trace; } set { _connection.Trace = value; } }
        public bool StoreDateTimeAsTicks { get { return _connection.StoreDateTimeAsTicks; } }
        public TimeSpan BusyTimeout { get { return _connection.BusyTimeout; } set { _connection.BusyTimeout = value; } }
        public bool IsInTransaction { get { return _connection.IsInTransaction; } }

        public ITableMapping GetMapping(Type type, CreateFlags createFlags = CreateFlags.None)
        {
            return new TableMappingAdapter(Map(type, createFlags));
        }

        public ITableMapping GetMapping<T>()
        {
            return GetMapping(typeof(T));
        }

        public int DropTable<T>()
        {
            Map(typeof(T));
            return _connection.DropTable<T>();
        }

        public int CreateTable<T>(CreateFlags createFlags = CreateFlags.None)
        {
            return CreateTable(typeof(T), createFlags);
        }

        public int CreateTable(Type ty, CreateFlags createFlags = CreateFlags.None)
        {
            var map = Map(ty, createFlags);
            // sqlite-net-pcl returns a CreateTableResult, so this number is 0 when the table was
            // created and 1 when an existing table was migrated, where the plugin's own sqlite-net
            // adds up the results of the statements it ran.
            return (int)_connection.CreateTable(ty, (SQLite.CreateFlags)map.CreateFlags);
        }

        public int CreateIndex(string indexName, string tableName, string columnName, bool unique = false)
        {
            return _connection.CreateIndex(indexName, tableName, columnName, unique);
        }

        public int CreateIndex(string tableName, string columnName, bool unique = false)
        {
            return _connection.CreateIndex(tableName, columnName, unique);
        }

        public void CreateIndex<T>(Expression<Func<T, object>> property, bool unique = false)
        {
            Map(typeof(T));
            _connection.CreateIndex(property, unique);
        }

        public List<ColumnInfo> GetTableInfo(string tableName)
        {
            return _connection.GetTableInfo(tableName).Select(c => new ColumnInfo { Name = c.Name, notnull = c.notnull }).ToList();
        }

        public ISQLiteCommand CreateCommand(string cmdText, params object[] ps)
        {
            return new SQLiteCommandAdapter(_connection.CreateCommand(cmdText, ps));
        }

        public int Execute(string query, params object[] args)
        {
            return _connection.Execute(query, args);
        }

        public T ExecuteScalar<T>(string query, params object[] args)
        {
            return _connection.ExecuteScalar<T>(query, args);
        }

        public List<T> Query<T>(string query, params object[] args) where T : new()
        {
            Map(typeof(T));
            return _connection.Query<T>(query, args);
        }

        public IEnumerable<T> DeferredQuery<T>(string query, params object[] args) where T : new()
        {
            Map(typeof(T));
            return _connection.DeferredQuery<T>(query, args);
        }

        public List<object> Query(ITableMapping map, string query, params object[] args)
        {
            return _connection.Query(((TableMappingAdapter)map).Mapping, query, args);
        }

        public IEnumerable<object> DeferredQuery(ITableMapping map, string query, params object[] args)
        {
            return _connection.DeferredQuery(((TableMappingAdapter)map).Mapping, query, args);
        }

        public ITableQuery<T> Table<T>() where T : new()
        {
            Map(typeof(T));
            return new TableQueryAdapter<T>(_connection.Table<T>());
        }

        public T Get<T>(object pk) where T : new()
        {
            Map(typeof(T));
            return _connection.Get<T>(pk);
        }

        public T Get<T>(Expression<Func<T, bool>> predicate) where T : new()
        {
            Map(typeof(T));
            return _connection.Get(predicate);
        }

        public T Find<T>(object pk) where T : new()
        {
            Map(typeof(T));
            return _connection.Find<T>(pk);
        }

        public object Find(object pk, ITableMapping map)
        {
            return _connection.Find(pk, ((TableMappingAdapter)map).Mapping);
        }

        public T Find<T>(Expression<Func<T, bool>> predicate) where T : new()
        {
            Map(typeof(T));
            return _connection.Find(predicate);
        }

        public void BeginTransaction() { _connection.BeginTransaction(); }
        public string SaveTransactionPoint() { return _connection.SaveTransactionPoint(); }
        public void Rollback() { _connection.Rollback(); }
        public void RollbackTo(string savepoint) { _connection.RollbackTo(savepoint); }
        public void Release(string savepoint) { _connection.Release(savepoint); }
        public void Commit() { _connection.Commit(); }
        public void RunInTransaction(Action action) { _connection.RunInTransaction(action); }

        public int InsertAll(IEnumerable objects)
        {
            var items = objects.Cast<object>().ToList();
            foreach (var type in items.Select(o => o.GetType()).Distinct())
                Map(type);
            return _connection.InsertAll(items);
        }

        public int InsertAll(IEnumerable objects, string extra)
        {
            var items = objects.Cast<object>().ToList();
            foreach (var type in items.Select(o => o.GetType()).Distinct())
                Map(type);
            return _connection.InsertAll(items, extra);
        }

        public int InsertAll(IEnumerable objects, Type objType)
        {
            Map(objType);
            return _connection.InsertAll(objects, objType);
        }

        public int Insert(object obj) { return Insert(obj, "", obj == null ? null : obj.GetType()); }
        public int InsertOrReplace(object obj) { return Insert(obj, "OR REPLACE", obj == null ? null : obj.GetType()); }
        public int Insert(object obj, Type objType) { return Insert(obj, "", objType); }
        public int InsertOrReplace(object obj, Type objType) { return Insert(obj, "OR REPLACE", objType); }
        public int Insert(object obj, string extra) { return Insert(obj, extra, obj == null ? null : obj.GetType()); }

        public int Insert(object obj, string extra, Type objType)
        {
            if (obj == null || objType == null)
                return 0;
            Map(objType);
            return _connection.Insert(obj, extra, objType);
        }

        public int Update(object obj)
        {
            if (obj == null)
                return 0;
            return Update(obj, obj.GetType());
        }

        public int Update(object obj, Type objType)
        {
            Map(objType);
            return _connection.Update(obj, objType);
        }

        public int UpdateAll(IEnumerable objects)
        {
            var items = objects.Cast<object>().ToList();
            foreach (var type in items.Select(o => o.GetType()).Distinct())
                Map(type);
            return _connection.UpdateAll(items);
        }

        public int Delete(object objectToDelete)
        {
            Map(objectToDelete.GetType());
            return _connection.Delete(objectToDelete);
        }

        public int Delete<T>(object primaryKey)
        {
            Map(typeof(T));
            return _connection.Delete<T>(primaryKey);
        }

        public int DeleteAll<T>()
        {
            Map(typeof(T));
            return _connection.DeleteAll<T>();
        }

        public void Close() { _connection.Close(); }
        public void Dispose() { _connection.Dispose(); }
    }

    public class TableMappingAdapter : ITableMapping
    {
        public TableMappingAdapter(SQLite.TableMapping mapping)
        {
            Mapping = mapping;
        }

        public SQLite.TableMapping Mapping { get; private set; }
        public string TableName { get { return Mapping.TableName; } }
    }

    public class TableQueryAdapter<T> : ITableQuery<T> where T : new()
    {
        private readonly SQLite.TableQuery<T> _query;

        public TableQueryAdapter(SQLite.TableQuery<T> query)
        {
            _query = query;
        }

        public IEnumerator<T> GetEnumerator() { return _query.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SQLiteCommandAdapter : ISQLiteCommand
    {
        private readonly SQLite.SQLiteCommand _command;

        public SQLiteCommandAdapter(SQLite.SQLiteCommand command)
        {
            _command = command;
        }

        public int ExecuteNonQuery() { return _command.ExecuteNonQuery(); }
    }

    public class MvxSQLiteConnectionFactory : ISQLiteConnectionFactory
    {
        /// <summary>
        /// A relative address is taken under the file store's root folder.
        /// </summary>
        public ISQLiteConnection Create(string address)
        {
            return new SQLiteConnectionAdapter(Path.Combine(MvxFileStore.RootFolder, address));
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPluginRegistration.RegisterOnce<ISQLiteConnectionFactory>(() => new MvxSQLiteConnectionFactory());
        }
    }
}
