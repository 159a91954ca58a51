/*
 * Holds a user's id and names read from JSON, taking FirstName from given_name and LastName from
 * family_name, a different key set from the one FBUser reads.
 */
using Newtonsoft.Json;

namespace Events.Services.Authentication
{
	public class GPUser
	{
		string _id;
		string _firstName;
		string _lastName;

		public GPUser ()
		{
		}

		[JsonProperty("id")]
		public string Id {
			get {
				return _id;
			}
			set {
				_id = value;
			}
		}

		[JsonProperty("given_name")]
		public string FirstName {
			get {
				return _firstName;
			}
			set {
				_firstName = value;
			}
		}

		[JsonProperty("family_name")]
		public string LastName {
			get {
				return _lastName;
			}
			set {
				_lastName = value;
			}
		}
	}

}
