/*
 * Holds a user's id, first name and last name read from JSON, mapping the keys id, first_name and
 * last_name onto the three properties.
 */
using Newtonsoft.Json;

namespace Events.Services.Authentication
{
	public class FBUser
	{
		string _id;
		string _firstName;
		string _lastName;

		public FBUser ()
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

		[JsonProperty("first_name")]
		public string FirstName {
			get {
				return _firstName;
			}
			set {
				_firstName = value;
			}
		}

		[JsonProperty("last_name")]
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
