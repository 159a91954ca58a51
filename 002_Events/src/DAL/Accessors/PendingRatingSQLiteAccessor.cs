/*
 * Stores pending ratings in a SQLite table in the current conference's database. Each operation
 * opens its own connection through CreateConnection, which resolves the database from the
 * conference that is current at that moment. The connection is disposed when the operation ends.
 * Add and Delete each wrap their single statement in a transaction and roll back if it fails.
 */
using System.Linq;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Events.DAL.Accessors.Interface;
using Events.Domain.Entities;
using Events.IOC;
using Events.Services;
using System;

namespace Events.DAL.Accessors
{
    /// <summary>
    /// A lazy singleton: the table is ensured on every connection it opens.
    /// </summary>
    [Implementation (Lazy = true,Scope =Scope.Singleton)]
	sealed class PendingRatingSQLiteAccessor : IPendingRatingAccessor
	{
		readonly ISQLiteConnectionProvider _connectionProvider;
		readonly IConferenceManager _conferenceManager;
		public PendingRatingSQLiteAccessor(ISQLiteConnectionProvider connectionProvider,IConferenceManager conferenceManager){
			_connectionProvider = connectionProvider;
			_conferenceManager = conferenceManager;
			using (var connection = CreateConnection()) {
				connection.CreateTable<PendingRating>(CreateFlags.AutoIncPK);
			}

		}
		ISQLiteConnection CreateConnection(){
			// Every operation opens a fresh connection for the current conference's context.
			// Switching conference changes the database this accessor uses, so the table is
			// ensured on each connection.
			var connection = _connectionProvider.Create(_conferenceManager.CurrentConferece.Context);
			// AutoIncPK makes the primary key auto-increment, so Insert assigns the id of a new
			// rating.
			connection.CreateTable<PendingRating>(CreateFlags.AutoIncPK);
			return connection;
		}
		#region IPendingRatingAccessor implementation
		System.Collections.Generic.List<PendingRating> IPendingRatingAccessor.GetAll ()
		{
			using (var connection = CreateConnection ()) {
				// ToList reads all rows before the connection is disposed. An empty table gives an
				// empty list.
				return connection.Table <PendingRating>().ToList();
			} 
		}

		void IPendingRatingAccessor.Add (PendingRating entity)
		{
			using (var connection = CreateConnection ()) {
                connection.BeginTransaction();
                try
                {
                    connection.Insert(entity);
                    connection.Commit();
                }
                catch (Exception) {
                    // Rollback undoes the partial insert, and the same exception is then rethrown
                    // to the caller.
                    connection.Rollback();
                    throw;
                }
			}
		}

		bool IPendingRatingAccessor.Any ()
		{
			using (var connection = CreateConnection ()) {
				return connection.Table<PendingRating>().Any();
			}
		}

		void IPendingRatingAccessor.Delete (PendingRating entity)
		{
            using (var connection = CreateConnection())
            {
                connection.BeginTransaction();
                try
                {
                    // Delete finds the row by the entity's primary key, so the entity must carry
                    // the id assigned when it was inserted.
                    connection.Delete(entity);
                    connection.Commit();
                }
                catch (Exception)
                {
                    connection.Rollback();
                }
			} 
		}
		#endregion
	}
}
