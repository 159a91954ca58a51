/*
 * Starts an asynchronous update of notifications.
 */
using System.Threading.Tasks;

namespace Events.Services
{
    public interface INotificationsUpdater
    {
        Task StartUpdateAsync();
    }
}
