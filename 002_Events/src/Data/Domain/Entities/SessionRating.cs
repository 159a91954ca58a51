/*
 * Holds one user's float rating of a session; ToString prints all four fields, writing a null
 * UserId as <null>.
 */
namespace Events.Data.Domain.Entities
{
	public sealed class SessionRating
	{
		public string Id { get; set; }

		public int SessionId { get; set; }

		public float Rating { get; set; }

		public string UserId { get; set; }

		public override string ToString()
		{
			return string.Format("[SessionRating: Id={0}, SessionId={1}, Rating={2}, UserId={3}]", Id, SessionId, Rating, UserId ?? "<null>");
		}
	}
}
