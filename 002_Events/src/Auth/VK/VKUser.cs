/*
 * Plain data record for a user's id and names; the JsonProperty attributes map the snake_case JSON
 * fields onto the PascalCase name properties.
 */
using Newtonsoft.Json;

namespace Events.Auth.VK
{
    public class VKUser
    {
        private string id;
        private string first_name;
        private string last_name;

        public VKUser()
        {
        }

        /// <summary>
        /// Has no JsonProperty attribute, so Newtonsoft.Json fills it from a field matching its
        /// name case-insensitively, such as id.
        /// </summary>
        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

		[JsonProperty("first_name")]
        public string FirstName
        {
            get { return this.first_name; }
            set { this.first_name = value; }
        }

		[JsonProperty("last_name")]
        public string LastName
        {
            get { return this.last_name; }
            set { this.last_name = value; }
        }
    }
}
