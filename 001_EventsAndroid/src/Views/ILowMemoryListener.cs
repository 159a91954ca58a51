/*
 * Single OnLowMemory callback with no arguments and no result.
 */
using Android.Graphics;
using Android.Views;
using Cirrious.MvvmCross.ViewModels;
using Events.ViewModels;

namespace Events.Android.Views
{
    public interface ILowMemoryListener
    {
        void OnLowMemory();
    }
}
