/*
 * Holds conference metadata taken either from JSON text or from local storage. FromString fills
 * each property from its JSON key. LoadFromDatabase takes only the data version from the resolved
 * IDateVersionAccessor, starts with an empty server path list and leaves UpdatedContent null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Events.DAL;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Events.Domain
{
	public class ConferenceInfo
	{
		public ConferenceInfo () { }

		/// <summary>
		/// Marked Ignore so the SQLite layer skips it; the list is filled only from JSON.
		/// </summary>
		[Ignore]
		[JsonProperty("updateServerPaths")]
		public List<string> UpdateServerPaths { get; internal set; }

		[JsonProperty("dataVersion")]
		public DateTime DateVersion { get; internal set; }

		/// <summary>
		/// Content kept with the info, the fallback when new content cannot be loaded.
		/// </summary>
		[JsonProperty("updatedContent")]
		public UpdatedContent UpdatedContent { get; internal set; }

		public static ConferenceInfo FromString(string text)
		{
			return JsonConvert.DeserializeObject<ConferenceInfo> (text);
		}

		public static ConferenceInfo LoadFromDatabase()
		{
			return new ConferenceInfo
			{
				DateVersion = Mvx.Resolve<IDateVersionAccessor>().Version,
				UpdateServerPaths = new List<string> ()
			};
		}
	}
}
