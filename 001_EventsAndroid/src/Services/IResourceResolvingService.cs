/*
 * Maps a name string to an IResource, as used for speaker thumbnails.
 */
using Events.Android.Utils.Images;

namespace Events.Android.Services
{
    public interface IResourceResolvingService
    {
        IResource ResolveName(string name);
    }
}
