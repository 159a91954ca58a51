// Stand-in of the ByteSmith Azure notification hub client: keeps the registrations it is given (no hub is reached).
using System.Collections.Generic;
using System.Threading.Tasks;
using Stubs.Services;

namespace ByteSmith.WindowsAzure.Messaging
{
    public class Registration
    {
        internal Registration(string notificationHubPath, string pnsHandle, IEnumerable<string> tags)
        {
            NotificationHubPath = notificationHubPath;
            PNSHandle = pnsHandle;
            Tags = new List<string>(tags ?? new string[0]);
        }

        public string NotificationHubPath { get; private set; }

        public string PNSHandle { get; private set; }

        public List<string> Tags { get; private set; }

        public override string ToString()
        {
            return string.Format("[Registration hub={0} handle={1} tags={2}]", NotificationHubPath, PNSHandle, string.Join(",", Tags));
        }
    }

    public class NotificationHub
    {
        private readonly string _notificationHubPath;

        /// <summary>
        /// The connection string is ignored, so any value works here, while the real client needs
        /// it to authenticate its requests to the hub.
        /// </summary>
        public NotificationHub(string notificationHubPath, string connectionString)
        {
            _notificationHubPath = notificationHubPath;
        }

        public Task UnregisterAllAsync(string pnsHandle)
        {
            lock (ServicesHost.HubRegistrations)
            {
                ServicesHost.HubRegistrations.RemoveAll(r => r.PNSHandle == pnsHandle && r.NotificationHubPath == _notificationHubPath);
            }
            return Task.FromResult(0);
        }

        public Task<Registration> RegisterNativeAsync(string pnsHandle, IEnumerable<string> tags)
        {
            var registration = new Registration(_notificationHubPath, pnsHandle, tags);
            lock (ServicesHost.HubRegistrations)
            {
                ServicesHost.HubRegistrations.Add(registration);
            }
            return Task.FromResult(registration);
        }
    }

    public class Resource
    {
        public class String
        {
            public static int library_name;
        }
    }
}
