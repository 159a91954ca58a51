using System.Xml.Serialization;
using Events.Services;

namespace Events.AppSettings
{

    /// <summary>
    /// Application-wide settings read at startup.
    /// </summary>
    public interface IAppSettings
    {
        ServerMode ServerMode { get; }
        /// <summary>
        /// Enables some life-specific stuff (such as prerender mechanism)
        /// </summary>
        bool IsPreviewMode { get; }
        /// <summary>
        /// Level of detail for log messages
        /// </summary>
        LogLevel LoggerLevel { get;}
    }

    /// <summary>
    /// XmlEnum keeps the serialized names as "Production" and "Test", so renaming a member does not
    /// change the stored value.
    /// </summary>
    public enum ServerMode {[XmlEnum("Production")]Production, [XmlEnum("Test")]Staging}
}
