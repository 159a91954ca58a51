/*
 * Summary form of a session stored in the Sessions table, adding track, thumbnail and favorite
 * data to the base event and serving the image prerender step. Its color falls back to the
 * attached track's color through FallbackColor. The four prerender methods answer by processor
 * name, and only "color" gets a prerendered name and arguments. Equality adds the track id and
 * thumbnail file name to the inherited checks.
 */
using System;
using System.Linq;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Events.Utils;
using Events.Data.Process.Images;
using Newtonsoft.Json;

namespace Events.Domain.Entities
{
	[TableAttribute ("Sessions")]
	public class EventShortEntity : BaseEventEntity, IPrerenderable
	{
		public EventShortEntity () { }

		private bool _favorite;
		[Obsolete("fallback for iOS Version")]
		public bool Favorite
 		{ 
			get
			{
				return _favorite;
			}
			set
			{
				_favorite = value;
			}
		}

		protected override string FallbackColor()
		{
			if (TrackShort != null)
				return TrackShort.Color;
			else
				return null;
		}

		private TrackShortEntity _trackShort;
		[Ignore]
		public TrackShortEntity TrackShort
		{ 
			get
			{
				return _trackShort;
			}

			set
			{
				_trackShort = value;
			}
		}

		[Ignore]
		public int pTrackId
		{
			get
			{
				// A null track id reads as 0, so a null id and 0 compare equal in Equals.
				return NullableTrackId.HasValue ? NullableTrackId.Value : 0;
			}
			set
			{
				NullableTrackId = value;
			}
		}

		private int? _trackId;
		[JsonProperty("TrackId")]
		public int? NullableTrackId
		{
			get
			{
				return _trackId;
			}

			set
			{
				_trackId = value;
			}
		}

		[Ignore]
		public string Thumbnail 
		{ 
			get
			{
				return ThumbnailPath != null 
					? ThumbnailPath.Split ('/').Last ()
					: null;
			}
		}

		public string TileImage 
		{ 
			get
			{
				// Example: Color '#FF0000' and Thumbnail 'a.png' give 'FF0000a.png.png'.
				return Color.Replace("#", string.Empty) + string.Format ("{0}.{1}", 
                      Thumbnail, 
                      "png");
			}
		}

		public string ExpiredTileImage { get; internal set;}

		private String _trackStr;
		[Ignore]
		[Obsolete("fallback for iOS Version")]
		public string TrackStr
 		{ 
			get
			{
				return _trackStr;
			}
			set
			{
				_trackStr = value;
			}
		}

		private string _thumbnailPath;
		[JsonProperty("ThumbnailPath")]
		public string ThumbnailPath 
		{
			get
			{
				return _thumbnailPath;
			}
			set
			{
				_thumbnailPath = value;
			}
		}

		public override bool Equals (object obj)
		{
			if (obj is EventShortEntity)
			{
				if (!base.Equals (obj))
					return false;

				var val = obj as EventShortEntity;

				var trackEquality = val.pTrackId == pTrackId;
				var thumbnailEquality = val.Thumbnail.IsEqual (this.Thumbnail);

				return trackEquality && thumbnailEquality;
			}
			else 
				return false; 
		}

		public bool Equals (EventShortEntity s)
		{
			return base.Equals (s) && s.pTrackId == pTrackId && s.Thumbnail.IsEqual (Thumbnail);
		}

		public bool IsReadyForPrerender (string processorName)
		{
			switch (processorName)
			{
				case "blur":
					return false;
				case "color":
					// Check this before GetPrerenderedImageName and GetPreprenderArgs for "color",
					// since both read TrackShort.Color directly.
					return Thumbnail != null && TrackShort != null && TrackShort.Color != null;
				default:
					return false;
			}
		}

		public string GetSourceImageName (string processorName)
		{
			switch (processorName)
			{
				case "color":
					// The colored render starts from the thumbnail; every other processor uses the
					// full image file name.
					return Thumbnail;
				default:
					return Image;
			}
		}

		public string GetPrerenderedImageName (string processorName)
		{
			switch (processorName)
			{
				case "color":
					// Example: thumbnail 'a.png' and color '#123456' give 'a.png.#123456.colored'.
					return string.Format ("{0}.{1}.colored", Thumbnail, TrackShort.Color);
				default:
					return null;
			}
		}

		public object[] GetPreprenderArgs (string processorName)
		{
			switch (processorName)
			{
				case "color":
					return new object[] { TrackShort.Color };
				default:
					return null;
			}
		}
	}
}
