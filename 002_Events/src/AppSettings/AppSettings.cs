/*
 * Wraps XML-serializable settings data in a read-only view exposed through IAppSettings. When no
 * data is supplied, a built-in default with Debug logging, Production server mode and preview off
 * is used instead. The raw classes map XML elements and attributes: server mode is the text of the
 * ServerConfig element, preview is its attribute, and the log level comes from the Logger
 * element's level attribute.
 */
using System.Xml.Serialization;
using Events.Services;

namespace Events.AppSettings
{
	/// <summary>
	/// Parsed, unmodifiable, global settings.
	/// </summary>
	public sealed class AppSettings:IAppSettings
	{
        private readonly AppSettingsData _data;

        public AppSettings(AppSettingsData data)
        {
            // A null argument, including the one passed by the parameterless constructor, falls
            // back to the shared DefaultData.
            _data = data ?? DefaultData;
        }

		public AppSettings()
			: this(null)
		{
		}

        /// <summary>
        /// Explicit implementation: these members can only be reached through an IAppSettings
        /// reference.
        /// </summary>
        ServerMode IAppSettings.ServerMode
		{
			get
			{
                return _data.ServerConfig.ServerMode;
			}
		}

        bool IAppSettings.IsPreviewMode
		{
			get
			{
                return _data.ServerConfig.PreviewMode;
			}
		}



        LogLevel IAppSettings.LoggerLevel
		{
			get
			{
                return _data.Logger.Level;
			}
		}

        /// <summary>
        /// Shared by every instance built without data; the same nested objects are returned to all
        /// of them.
        /// </summary>
        private static readonly AppSettingsData DefaultData = new AppSettingsData
            {
                Logger = new Logger { Level=LogLevel.Debug },
                ServerConfig = new ServerConfig { PreviewMode=false, ServerMode= ServerMode.Production },
            };
	}

	/// <summary>
	/// Raw app settings data
	/// </summary>
	[XmlRoot("AppSettings")]
    public class AppSettingsData
	{
        [XmlElement("ServerConfig")]
        public ServerConfig ServerConfig { get; set; }

		[XmlElement("Logger")]
        public Logger Logger { get; set; }

        [XmlElement("FlurryApplicationId")]
        public string FlurryApplicationId { get; set; }

        [XmlElement("NotificationSettings")]
        public NotificationSettings NotificationSettings { get; set; }

        public override string ToString()
        {
            return string.Format("[AppSettingsData: server={0}, logger={1}]", ServerConfig.ToString(),Logger.ToString());
        }
	}

    public class NotificationSettings
    {
        [XmlAttribute("NotificationConnectionString")]
        public string ConnectionString { get; set; }

        [XmlAttribute("NotificationHub")]
        public string NotificationHub { get; set; }

        [XmlAttribute("NotificationTag")]
        public string NotificationTag { get; set; }
    }

    public class ServerConfig
    {
        [XmlAttribute("preview")]
        public bool PreviewMode { get; set; }

        /// <summary>
        /// Example: &lt;ServerConfig preview="true"&gt;Production&lt;/ServerConfig&gt; gives
        /// PreviewMode true and ServerMode Production.
        /// </summary>
        [XmlText]
        public ServerMode ServerMode { get; set; }


        public override string ToString()
        {
            return string.Format("[ServerConfig: previewMode={0}, serverMode={1}]", PreviewMode, ServerMode);
        }
    }

    public class Logger
    {
        [XmlAttribute("level")]
        public LogLevel Level { get; set; }

        public override string ToString()
        {
            return string.Format("[Logger: level={0}]", Level);
        }
    }
}
