/*
 * Creates SQLite tables for entity classes found by reflection, on a connection opened for the
 * current conference's context.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using System.Collections.Generic;
using JsonTracks = System.Collections.Generic.Dictionary<string, Events.Domain.Entities.TrackEntity[]>;
using System.Reflection;
using Events.Data;
using System.Linq;
using Cirrious.CrossCore;


namespace Events.Services
{
	public static class DataBaseManager
	{
		#region Private members

		const string Tag = "DataBaseManager";

		#endregion
		
		/// <summary>
		/// Creates all tables for application
		/// </summary>
		public static void CreateAllTables()
		{
			// GetCallingAssembly scans the assembly of whatever method called CreateAllTables. A
			// type qualifies when its first DataBinding attribute has the Entity processor type.
			IEnumerable<Type> tables = 
				from t in Assembly.GetCallingAssembly().GetTypes()
				where t.GetCustomAttributes(typeof(DataBindingAttribute), false).Any() &&
						(t.GetCustomAttributes(typeof(DataBindingAttribute), false)[0] as DataBindingAttribute).ProcessorType == DataProcessorType.Entity
				select t;

			// Both providers must be registered with Mvx, and a current conference must be chosen,
			// before this runs.
			var database = Mvx.Resolve<ISQLiteConnectionProvider>()
							  .Create( Mvx.Resolve<IConferenceManager>().CurrentConferece.Context);

			foreach (Type table in tables)
			{
				database.CreateTable(table);

				Log.Debug (Tag, "Created table for type: {0}", table.Name);
			}
		}
	}
}
