/*
 * Converts a relative resource path into an IResource through the registered resolving service,
 * and falls back to the binding parameter, treated as a second path, when the value is null or the
 * resource does not exist.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Events.Android.Services;
using Events.Android.Utils.Images;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class ResourceHolderFromRelativePathConverter : MvxValueConverter<String, IResource>
    {
        public ResourceHolderFromRelativePathConverter()
        {}

        protected override IResource Convert(String value, Type targetType, Object defaultValue, CultureInfo culture)
        {
            if(value != null)
            {
                IResource resolvedResource = Mvx.Resolve<IResourceResolvingService>().ResolveName(value);

                if(resolvedResource.Exists)
                {
                    return resolvedResource;
                }
            }

            // The fallback recurses once with a null default, so a failing fallback ends in null;
            // a parameter that is not a string becomes a null path and also yields null.
            String defVal = defaultValue as String;

            return defaultValue != null ? Convert(defVal, targetType, null, culture) as IResource : null;
        }
    }
}
