/*
 * The server URL and environment type the app works against.
 */
namespace Events
{
    public interface IServerPreferences
    {
        string ServerUrl { get; }

        EnvironmentType Environment { get ; }
    }
}
