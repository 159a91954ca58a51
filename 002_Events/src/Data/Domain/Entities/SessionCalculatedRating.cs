/*
 * Holds a float rating tied to a session id, with its own string Id.
 */
using Events.Domain.Entities;

namespace Events.Data.Domain.Entities
{
	public sealed class SessionCalculatedRating
	{
		
		public SessionCalculatedRating()
		{
			
		}
		
		public string Id{ get; set;}
		
		public float Rating{ get; set; }
		
		public int SessionId { get; set;}
	}
}
