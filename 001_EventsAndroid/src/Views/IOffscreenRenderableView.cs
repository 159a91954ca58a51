/*
 * Render builds an IRender from a view model; Update takes one.
 */
using Cirrious.MvvmCross.ViewModels;

namespace Events.Android.Views
{
    public interface IOffscreenRenderableView
    {
        IRender Render(MvxViewModel model);

        void Update(IRender render);
    }
}
