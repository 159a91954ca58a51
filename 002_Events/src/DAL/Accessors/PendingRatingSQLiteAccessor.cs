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
    /// A lazy singleton: the table is created once, on first resolution.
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
				// AutoIncPK lets SQLite assign the primary key when a rating is inserted.
				connection.CreateTable<PendingRating>(CreateFlags.AutoIncPK);
			}

		}
		ISQLiteConnection CreateConnection(){
			// Every operation opens a fresh connection for the current conference's context.
			// Switching conference changes the database this accessor uses, but the table is only
			// created for the conference that was current at construction.
			return _connectionProvider.Create(_conferenceManager.CurrentConferece.Context);
		}
		#region IPendingRatingAccessor implementation
		System.Collections.Generic.List<PendingRating> IPendingRatingAccessor.GetAll ()
		{
			using (var connection = CreateConnection ()) {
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
                    connection.Rollback();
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
