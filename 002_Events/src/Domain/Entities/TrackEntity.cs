/*
 * Full track record in the tracks table that adds sessions, speakers, host ids and an image path
 * to the short track. The lists and the image path are marked Ignore, so of the added fields only
 * Description reaches SQLite.
 */
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using Events.Data;
using Events.Utils;

namespace Events.Domain.Entities
{
	[Table("tracks")]
	[DataBinding("tracks", DataProcessorType.Entity)]
	public class TrackEntity : TrackShortEntity
	{
	    string _description;
	    List<EventEntity> _sessions;
        private string _imagePath;

        public TrackEntity()
		{
		}

		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		[JsonProperty("sessions")]
        [Ignore]
		public List<EventEntity> Sessions
		{
            get { return _sessions; }
            set {_sessions = value;}
		}

        List<SpeakerShortEntity> _speakerList;
        [Ignore]
        public List<SpeakerShortEntity> SpeakersList
        {
            // This never returns null: when no list is set, each read builds a fresh empty list,
            // and items added to it are not kept.
            get {return _speakerList ?? new List<SpeakerShortEntity>();}
            set {_speakerList = value;}
        }

        List<int> _hosts;
        [JsonProperty("hostIds")]
        [Ignore]
        public List<int> Hosts { get {return _hosts;} set{_hosts = value;} }

        [JsonProperty("ImagePath")]
        [Ignore]
        public string ImagePath { get { return _imagePath; } set { _imagePath = value; } }

	    /// <summary>
	    /// Tracks are equal only when both session lists are non-null, hold the same ids in both
	    /// directions and each id-matched pair is equal; two null lists make them unequal. For
	    /// example, ids {1,2} against {2,1} pass the count and id checks, and the join then
	    /// compares session 1 with 1 and 2 with 2.
	    /// </summary>
	    public bool Equals(TrackEntity s)
	    {
	        return 
	            base.Equals(s) &&
	            s.Sessions != null &&
	            Sessions != null &&
	            s.Sessions.Count == Sessions.Count &&
	            s.Sessions.All(outer => Sessions.Any(inner => inner.Id == outer.Id)) &&
	            Sessions.All(inner => s.Sessions.Any(outer => outer.Id == inner.Id)) &&
	            s.Sessions.Join(Sessions, outer => outer.Id, inner=>inner.Id, (inner, outer)=>inner.Equals(outer)).All(p => p == true);
	    }
	}
}
