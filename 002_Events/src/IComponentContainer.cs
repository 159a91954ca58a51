/*
 * A host that shows, pops, or shows a menu for MvvmCross view model requests, each call returning
 * a boolean result.
 */
using Cirrious.MvvmCross.Views;
using Events.ViewModels;
using Events.PlatformBridge;
using Cirrious.MvvmCross.ViewModels;

namespace Events
{
    public interface IComponentContainer
    {
        bool Show(MvxViewModelRequest request, bool pop = false);

        bool Pop(MvxViewModelRequest request);

        bool ShowMenu(MvxViewModelRequest request);
    }


}
