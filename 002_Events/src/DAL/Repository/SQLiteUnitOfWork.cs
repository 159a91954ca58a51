/*
 * Wraps one SQLite connection as a unit of work. The connection is opened lazily on first access
 * to Connection, and by default a transaction begins at that moment. Save commits, Cancel rolls
 * back, and both throw InvalidOperationException when no transaction is open. Dispose rolls back
 * anything uncommitted and disposes the connection, so callers must call Save before Dispose to
 * keep their changes.
 */
using System;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Events.DAL.Repository;
using Events.Services;
using Cirrious.CrossCore;
using Events.DAL;

namespace Events.DAL.Repository
{
	internal class SQLiteUnitOfWork : IUnitOfWork
	{
		private const string Name = "events.db";

		private bool createTransaction;
		private EVContext context;
		private ISQLiteConnection connection;
		private bool _disposed;

		public SQLiteUnitOfWork(EVContext context, bool createTransaction = true)
		{
			CreateTransaction = createTransaction;
			Context = context;
		}

		private bool CreateTransaction
		{
			get { return createTransaction; }
			set { createTransaction = value; }
		}

		private EVContext Context
		{
			get { return context; }
			set { context = value; }
		}

		public ISQLiteConnection Connection
		{
            get
            {
                if (connection == null)
                {
                    connection = Mvx.Resolve<ISQLiteConnectionProvider>().Create(Context);
                    // With a zero busy timeout, SQLite does not wait on a locked database and
                    // reports busy at once.
                    connection.BusyTimeout = TimeSpan.Zero;

                    if (CreateTransaction)
                    {
                        connection.BeginTransaction();
                    }
                }

                return connection;
            }
            private set { connection = value; }
		}

		#region IUnitOfWork Members

		public void Save()
		{
			// Because Connection is lazy, calling Save on an unused unit opens the connection and
			// commits an empty transaction. When createTransaction is false, Save always throws.
			if (Connection.IsInTransaction)
			{
				Connection.Commit();
			}
			else
			{
				throw IllegalStateException;
			}
		}

		public void Cancel()
		{
			if (Connection.IsInTransaction)
			{
				Connection.Rollback();
			}
			else
			{
				throw IllegalStateException;
			}
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~SQLiteUnitOfWork()
		{
			// The finalizer passes false, which skips all cleanup, so the connection is released
			// only through Dispose.
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Reading Connection here goes through the lazy getter, so disposing a unit that
				// was never used first opens a connection and a transaction, then rolls back and
				// disposes them.
				if (Connection != null)
				{
					if (Connection.IsInTransaction)
					{
						Connection.Rollback();
					}

					Connection.Dispose();
				}

				// With the field cleared, any later access to Connection would open a new
				// connection.
				Connection = null;
			}
		}

		#endregion

		private Exception DisposedException
		{
			get { return new ObjectDisposedException("Connection disposed"); }
		}

		private Exception IllegalStateException
		{
            get { return new InvalidOperationException(string.Format("Illegal work state: ", string.Empty)); }
		}
	}
}
