// Stand-in of MvvmCross's portable view contracts: dispatcher, presenter and the view-model-to-view lookup.
using System;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Views
{
    public interface IMvxViewDispatcher : IMvxMainThreadDispatcher
    {
        bool ShowViewModel(MvxViewModelRequest request);

        // A platform that can close views implements this; by default the hint is not handled.
        bool ChangePresentation(MvxPresentationHint hint)
        {
            return false;
        }
    }

    public interface IMvxViewPresenter
    {
        void Show(MvxViewModelRequest request);

        void ChangePresentation(MvxPresentationHint hint)
        {
        }
    }

    public interface IMvxViewsContainer
    {
        Type GetViewType(Type viewModelType);
    }
}
