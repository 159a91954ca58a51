/*
 * A named resource that reports whether it exists and opens as a stream.
 */
using System.IO;

namespace Events.EVResource
{
    public interface IResource
    {
        string Name { get; }

        bool Exists { get; }

        Stream Open ();
    }
}
