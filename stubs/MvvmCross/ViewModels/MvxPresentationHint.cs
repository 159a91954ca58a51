// Stand-in of MvvmCross's presentation hints: a request to the presenter other than showing, such as closing a view model.
namespace Cirrious.MvvmCross.ViewModels
{
    public abstract class MvxPresentationHint
    {
    }

    public class MvxClosePresentationHint : MvxPresentationHint
    {
        public MvxClosePresentationHint(IMvxViewModel viewModelToClose)
        {
            ViewModelToClose = viewModelToClose;
        }

        public IMvxViewModel ViewModelToClose { get; private set; }
    }
}
