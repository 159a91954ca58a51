/*
 * A resource with a string Id, an Exists flag, and Open returning a Stream.
 */
using System.IO;

namespace Events.Android.Utils.Images
{
    public interface IResource
    {
        string Id { get; }
        Stream Open();
        bool Exists { get; }
    }
}
