/*
 * Declares a binding converter from an IResource to a Drawable, with no members of its own.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Events.EVResource;

namespace Events.Android.Controls.ValueConverters
{
    sealed class EVResourceValueConverter : MvxValueConverter<IResource, Drawable>
    {
    }
}
