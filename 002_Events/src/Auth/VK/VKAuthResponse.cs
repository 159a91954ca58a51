/*
 * Holds a list of VKUser records in its Response property, which stays null until it is set or
 * deserialized.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Events.Auth.VK
{
    public class VKAuthResponse
    {
        private List<VKUser> response;

        public VKAuthResponse()
        {
        }

        public List<VKUser> Response
        {
            get { return this.response; }
            set { this.response = value; }
        }
    }
}
