// Stand-in of Android namespaces the app names only in using lines: one plain type each so the namespace exists.
namespace Android.Media
{
    public class AudioManager : Java.Lang.Object
    {
    }
}

namespace Android.Support.V4.Content
{
    public class ContextCompat : Java.Lang.Object
    {
    }
}

namespace Java.Security
{
    public abstract class MessageDigest : Java.Lang.Object
    {
    }
}
