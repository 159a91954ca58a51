/*
 * Starts an asynchronous update of map locations.
 */
using System.Threading.Tasks;

namespace Events.Services
{
    public interface IMapLocationsUpdater
    {
        Task StartUpdateAsync();
    }
}
