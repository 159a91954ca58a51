/*
 * Holds a rating that has not yet reached the server, stored in the PendingRating table with its
 * user, session and score. Id overrides the base entity Id only to mark it as an auto-incrementing
 * primary key.
 */
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Events.Data.Domain.Entities;
using Events.Data;

namespace Events.Domain.Entities
{
	[DataBinding("PendingRating", DataProcessorType.Entity)]
	[Table("PendingRating")]
	public class PendingRating : Entity
	{
		string _userId;
		int _sessionId;
		float _rating;

		public PendingRating ()
		{
		}

		[PrimaryKey, AutoIncrement]
		public override int Id {
			get {
				return base.Id;
			}
			set {
				base.Id = value;
			}
		}

		public string UserId {
			get {
				return _userId;
			}
			set {
				_userId = value;
			}
		}

		public int SessionId {
			get {
				return _sessionId;
			}
			set {
				_sessionId = value;
			}
		}

		public float Rating {
			get {
				return _rating;
			}
			set {
				_rating = value;
			}
		}

		/// <summary>
		/// Copies SessionId, UserId and Rating from a SessionRating and leaves Id at its default,
		/// so the accessor's Add assigns it.
		/// </summary>
		public static PendingRating CreateFromRating (SessionRating rating)
		{
			return new PendingRating {
				SessionId = rating.SessionId,
				UserId = rating.UserId,
				Rating = rating.Rating,
			};
		}

		public override string ToString ()
		{
			return string.Format ("[PendingRating: UserId={0}, SessionId={1}, Rating={2}]", UserId, SessionId, Rating);
		}
	}
}
