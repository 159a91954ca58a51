/*
 * Serializes database calls by wrapping an ISQLiteConnection and forwarding each interface member
 * through one of two Invoke helpers. Each helper takes a lock, runs a lambda against the inner
 * connection and returns the lambda's result. The lock is static, so calls through every wrapper
 * in the process wait on each other, even when the wrappers hold different connections. Wrap is
 * the only way to build an instance. Trace, TimeExecution and Dispose reach the inner connection
 * directly, without the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Events
{
	// Thread-safe wrapper around a SQLiteConnection.
	public class ThreadSafeSQLiteConnection : ISQLiteConnection
	{
		// Lock for thread-safe encapsulation of SQL command invocation to the SQLiteConnection
		private static object _lock = new object();
		/// <summary>
		/// Set only in the constructor and never replaced; every forwarded call goes to this
		/// instance.
		/// </summary>
		private ISQLiteConnection _connection;

		/// <summary>
		/// Private, so callers must go through Wrap.
		/// </summary>
		private ThreadSafeSQLiteConnection(ISQLiteConnection connection)
		{
			_connection = connection;
		}

		// Static cast from ISQLiteConnection to ThreadSafeSQLiteConnection.
		public static ISQLiteConnection Wrap(ISQLiteConnection connection)
		{
			return new ThreadSafeSQLiteConnection(connection);
		}

		/// <summary>
		/// Runs without the lock and disposes the inner connection, so the wrapper must not be used
		/// afterwards.
		/// </summary>
		public void Dispose()
		{
			_connection.Dispose();
		}

		/// <summary>
		/// Stores the call's result inside the lock and returns it after the lock is released. An
		/// exception thrown by the call propagates, and the lock statement still releases the lock.
		/// </summary>
		private T Invoke<T>(Func<ISQLiteConnection, T> action)
		{
			T ret;
			lock (_lock)
			{
				ret = action(_connection);
			}

			return ret;
		}

		/// <summary>
		/// Overload for members with no result, including property setters.
		/// </summary>
		private void Invoke(Action<ISQLiteConnection> action)
		{
			lock (_lock)
			{
				action(_connection);
			}
		}

		/// <summary>
		/// The lock is held only for this call, not until Commit or Rollback. RunInTransaction
		/// instead holds it for the whole action.
		/// </summary>
		void ISQLiteConnection.BeginTransaction()
		{
			Invoke(c => c.BeginTransaction());
		}

		TimeSpan ISQLiteConnection.BusyTimeout
		{
			get
			{
				return Invoke(c => c.BusyTimeout);
			}
			set
			{
				Invoke(c => c.BusyTimeout = value);
			}
		}

		void ISQLiteConnection.Close()
		{
			Invoke(c => c.Close());
		}

		void ISQLiteConnection.Commit()
		{
			Invoke(c => c.Commit());
		}

		/// <summary>
		/// Only creating the command is locked. The returned command is not wrapped, so running it
		/// later happens outside this lock.
		/// </summary>
		ISQLiteCommand ISQLiteConnection.CreateCommand(string cmdText, params object[] ps)
		{
			return Invoke(c => c.CreateCommand(cmdText, ps));
		}

		void ISQLiteConnection.CreateIndex<T>(Expression<Func<T, object>> property, bool unique)
		{
			Invoke(c => c.CreateIndex(property, unique));
		}

		int ISQLiteConnection.CreateIndex(string tableName, string columnName, bool unique)
		{
			return Invoke(c => c.CreateIndex(tableName, columnName, unique));
		}
		int ISQLiteConnection.CreateIndex(string indexName, string tableName, string columnName, bool unique)
		{
			return Invoke(c => c.CreateIndex(indexName, tableName, columnName, unique));
		}

		int ISQLiteConnection.CreateTable(Type ty, CreateFlags createFlags)
		{
			return Invoke(c => c.CreateTable(ty, createFlags));
		}
		int ISQLiteConnection.CreateTable<T>(CreateFlags createFlags)
		{
			return Invoke(c => c.CreateTable<T>(createFlags));
		}

		string ISQLiteConnection.DatabasePath
		{
			get
			{
				return Invoke(c => c.DatabasePath);
			}
		}

		/// <summary>
		/// The returned sequence is not wrapped, so enumerating it runs outside the lock.
		/// </summary>
		IEnumerable<object> ISQLiteConnection.DeferredQuery(ITableMapping map, string query, params object[] args)
		{
			return Invoke(c => c.DeferredQuery(map, query, args));
		}
		IEnumerable<T> ISQLiteConnection.DeferredQuery<T>(string query, params object[] args)
		{
			return Invoke(c => c.DeferredQuery<T>(query, args));
		}

		int ISQLiteConnection.Delete<T>(object primaryKey)
		{
			return Invoke(c => c.Delete<T>(primaryKey));
		}
		int ISQLiteConnection.Delete(object objectToDelete)
		{
			return Invoke(c => c.Delete(objectToDelete));
		}
		int ISQLiteConnection.DeleteAll<T>()
		{
			return Invoke(c => c.DeleteAll<T>());
		}
		int ISQLiteConnection.DropTable<T>()
		{
			return Invoke(c => c.DropTable<T>());
		}
		int ISQLiteConnection.Execute(string query, params object[] args)
		{
			return Invoke(c => c.Execute(query, args));
		}
		T ISQLiteConnection.ExecuteScalar<T>(string query, params object[] args)
		{
			return Invoke(c => c.ExecuteScalar<T>(query, args));
		}
		T ISQLiteConnection.Find<T>(Expression<Func<T, bool>> predicate)
		{
			return Invoke(c => c.Find<T>(predicate));
		}
		object ISQLiteConnection.Find(object pk, ITableMapping map)
		{
			return Invoke(c => c.Find(pk, map));
		}
		T ISQLiteConnection.Find<T>(object pk)
		{
			return Invoke(c => c.Find<T>(pk));
		}
		T ISQLiteConnection.Get<T>(Expression<Func<T, bool>> predicate)
		{
			return Invoke(c => c.Get<T>(predicate));
		}
		T ISQLiteConnection.Get<T>(object pk)
		{
			return Invoke(c => c.Get<T>(pk));
		}
		ITableMapping ISQLiteConnection.GetMapping<T>()
		{
			return Invoke(c => c.GetMapping<T>());
		}
		ITableMapping ISQLiteConnection.GetMapping(Type type, CreateFlags createFlags)
		{
			return Invoke(c => c.GetMapping(type, createFlags));
		}
		List<ColumnInfo> ISQLiteConnection.GetTableInfo(string tableName)
		{
			return Invoke(c => c.GetTableInfo(tableName));
		}
		int ISQLiteConnection.Insert(object obj, string extra, Type objType)
		{
			return Invoke(c => c.Insert(obj, extra, objType));
		}
		int ISQLiteConnection.Insert(object obj, string extra)
		{
			return Invoke(c => c.Insert(obj, extra));
		}
		int ISQLiteConnection.Insert(object obj, Type objType)
		{
			return Invoke(c => c.Insert(obj, objType));
		}
		int ISQLiteConnection.Insert(object obj)
		{
			return Invoke(c => c.Insert(obj));
		}
		int ISQLiteConnection.InsertAll(System.Collections.IEnumerable objects, Type objType)
		{
			return Invoke(c => c.InsertAll(objects, objType));
		}
		int ISQLiteConnection.InsertAll(System.Collections.IEnumerable objects, string extra)
		{
			return Invoke(c => c.InsertAll(objects, extra));
		}
		int ISQLiteConnection.InsertAll(System.Collections.IEnumerable objects)
		{
			return Invoke(c => c.InsertAll(objects));
		}
		int ISQLiteConnection.InsertOrReplace(object obj, Type objType)
		{
			return Invoke(c => c.InsertOrReplace(obj, objType));
		}
		int ISQLiteConnection.InsertOrReplace(object obj)
		{
			return Invoke(c => c.InsertOrReplace(obj));
		}
		bool ISQLiteConnection.IsInTransaction
		{
			get
			{
				return Invoke(c => c.IsInTransaction);
			}
		}
		List<object> ISQLiteConnection.Query(ITableMapping map, string query, params object[] args)
		{
			return Invoke(c => c.Query(map, query, args));
		}
		List<T> ISQLiteConnection.Query<T>(string query, params object[] args)
		{
			return Invoke(c => c.Query<T>(query, args));
		}
		void ISQLiteConnection.Release(string savepoint)
		{
			Invoke(c => c.Release(savepoint));
		}
		void ISQLiteConnection.Rollback()
		{
			Invoke(c => c.Rollback());
		}
		void ISQLiteConnection.RollbackTo(string savepoint)
		{
			Invoke(c => c.RollbackTo(savepoint));
		}
		/// <summary>
		/// The lock is held while the whole action runs. Because C# locks are reentrant, the action
		/// can call back into this wrapper on the same thread without deadlocking, while other
		/// threads wait until it finishes.
		/// </summary>
		void ISQLiteConnection.RunInTransaction(Action action)
		{
			Invoke(c => c.RunInTransaction(action));
		}
		/// <summary>
		/// The returned savepoint name is what Release and RollbackTo take. Each of those calls
		/// takes the lock separately.
		/// </summary>
		string ISQLiteConnection.SaveTransactionPoint()
		{
			return Invoke(c => c.SaveTransactionPoint());
		}
		bool ISQLiteConnection.StoreDateTimeAsTicks
		{
			get
			{
				return Invoke(c => c.StoreDateTimeAsTicks);
			}
		}
		/// <summary>
		/// Only building the table query is locked. Later use of the returned query object is not.
		/// </summary>
		ITableQuery<T> ISQLiteConnection.Table<T>()
		{
			return Invoke(c => c.Table<T>());
		}
		/// <summary>
		/// Reads and writes the inner connection directly, without taking the lock.
		/// </summary>
		bool ISQLiteConnection.TimeExecution
		{
			get
			{
				return _connection.TimeExecution;
			}
			set
			{
				_connection.TimeExecution = value;
			}
		}
		/// <summary>
		/// Like TimeExecution, this flag is read and set without the lock.
		/// </summary>
		bool ISQLiteConnection.Trace
		{
			get
			{
				return _connection.Trace;
			}
			set
			{
				_connection.Trace = value;
			}
		}
		int ISQLiteConnection.Update(object obj, Type objType)
		{
			return Invoke(c => c.Update(obj, objType));
		}
		int ISQLiteConnection.Update(object obj)
		{
			return Invoke(c => c.Update(obj));
		}
		int ISQLiteConnection.UpdateAll(System.Collections.IEnumerable objects)
		{
			return Invoke(c => c.UpdateAll(objects));
		}

		/// <summary>
		/// Explicit IDisposable member that forwards to the public Dispose, so both routes dispose
		/// the inner connection the same way.
		/// </summary>
		void IDisposable.Dispose()
		{
			Dispose();
		}
	}
}
