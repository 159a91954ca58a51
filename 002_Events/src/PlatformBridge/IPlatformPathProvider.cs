namespace Events.PlatformBridge
{
    /// <summary>
    /// Common platform Path provider
    /// </summary>
    public interface IPlatformPathProvider
    {
        /// <summary>
        /// Writable local path, kept apart from the bundle path.
        /// </summary>
        string LocalPath { get; }

        string BundlePath { get; }
    }
}
