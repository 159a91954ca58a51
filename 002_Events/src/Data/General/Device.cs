/*
 * Plain data record pairing an id with a device token and a platform string; all three start null
 * and their setters perform no checks.
 */
namespace Events.Data.General
{
    public class Device
    {
        private string id;
        private string deviceToken;
        private string platform;

        public Device()
        {
        }

        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string DeviceToken
        {
            get { return this.deviceToken; }
            set { this.deviceToken = value; }
        }

        public string Platform
        {
            get { return this.platform; }
            set { this.platform = value; }
        }
    }
}
