/*
 * Gives ILocaleProvider "ru-pp" when the app settings report preview mode and "ru-RU" otherwise.
 * The settings are resolved again on every read.
 */
namespace Events.Services
{
    using Cirrious.CrossCore;
    using Events.AppSettings;
    using Events.DataBindings.Building;

    public class LocaleProvider : ILocaleProvider
    {
        public LocaleProvider()
        {
        }

        string ILocaleProvider.Locale
        {
			get { 
				return Mvx.Resolve<IAppSettings>().IsPreviewMode ? "ru-pp" : "ru-RU";
			}
        }
    }
}
