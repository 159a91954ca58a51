/*
 * Defines the JSON shapes of downloaded content and a lookup from data names to types.
 * UpdatedContent carries speakers, sessions, tracks and locations. UpdatedExtendedContent carries
 * afterparty images, time curvature entries and documents, and can also be rebuilt from the local
 * database. EntitiesHelper maps each DataBinding data name, such as 'sessions', to the type that
 * declares it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Newtonsoft.Json;
using Events.DAL;
using Events.Data;
using Events.Domain.Entities;
using Events.Utils;

namespace Events.Domain
{
	internal static class EntitiesHelper
	{
		private static Dictionary<string, Type> _typeByNameMap = new Dictionary<string, Type>(6);

		public static Type EntityTypeForName(string name)
		{
			// The map is built lazily on first use with double-checked locking; the second Count
			// test keeps a thread that waited on the lock from rebuilding it.
			if (_typeByNameMap.Count == 0)
			{
				lock (_typeByNameMap)
				{
					if (_typeByNameMap.Count == 0)
					{
						// Scans the assembly that called EntityTypeForName for types carrying
						// DataBindingAttribute; two types with the same DataName make ToDictionary
						// throw.
						_typeByNameMap = System.Reflection.Assembly.GetCallingAssembly ().GetTypes ()
							.Where (HasBindingAttribute)
							.ToDictionary (t => GetBindingAttribute (t).DataName, t => t);
					}
				}
			}

			Type result;
			lock(_typeByNameMap)
			{
				// An unknown name leaves result null instead of throwing.
				_typeByNameMap.TryGetValue (name, out result);
			}

			return result;
		}

		public static bool HasBindingAttribute(Type t)
		{
			return t.GetCustomAttributes (typeof(DataBindingAttribute), true).Any ();
		}

		public static DataBindingAttribute GetBindingAttribute(Type t)
		{
			return t.GetCustomAttributes (typeof(DataBindingAttribute), true).FirstOrDefault () as DataBindingAttribute;
		}
	}

	public class UpdatedContent
	{
		public UpdatedContent () { }

		[JsonProperty ("speakers")]
		public List<SpeakerEntity> Speakers { get; set; }

		[JsonProperty ("sessions")]
		public List<EventEntity> Sessions { get; set; }

		[JsonProperty ("tracks")]
		public List<TrackEntity> Tracks { get; set; }

		[JsonProperty ("locations")]
		public List<LocationEntity> Locations { get; set; }

		public static UpdatedContent FromString(string text)
		{
			return JsonConvert.DeserializeObject<UpdatedContent> (text);
		}
	}

	public class UpdatedExtendedContent
	{
		public UpdatedExtendedContent () { }

		[JsonProperty ("afterparty")]
		public List<ImageInfoEntity> AfterpartyImages { get; set; }

		[JsonProperty ("curvature_of_time")]
		public List<TimeCurvatureEntity> TimeCurvatures { get; set; }

		[JsonProperty ("documents")]
		public List<DocumentEntity> Documents { get; set; }

		public static UpdatedExtendedContent FromString(string text)
		{
			return JsonConvert.DeserializeObject<UpdatedExtendedContent> (text);
		}

		/// <summary>
		/// The extended content already stored in the local database.
		/// </summary>
		public static UpdatedExtendedContent LoadFromDatabase()
		{
			// Time curvatures come from a newly created accessor, while the other two lists come
			// from accessors resolved from the container.
			return new UpdatedExtendedContent
			{
				AfterpartyImages = Mvx.Resolve<IAfterpartyAccessor>().All(),
				TimeCurvatures = new Events.DAL.Accessors.TimeCurvatureAccessor().All(),
				Documents = Mvx.Resolve<Events.DAL.Accessors.Interface.IDocumentAccessor>().All()
			};
		}
	}
}
