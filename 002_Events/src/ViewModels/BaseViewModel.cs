using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.ViewModels;

namespace Events.ViewModels
{
    /// <summary>
    /// Base of the screen view models: header title and additional button, conference color and
    /// the pop-request state set by the presenter.
    /// </summary>
    public abstract class BaseViewModel : MvxViewModel
    {
        public const string DataChangedRequest = "BaseViewModel#DataChanged";
        private const string PopRequest = "POP";

        public virtual string Title
        {
            get { return string.Empty; }
        }

        public virtual string TitleColor
        {
            get { return CurrentConferenceColor; }
        }

        public virtual bool ShowAdditional
        {
            get { return false; }
        }

        public virtual string AdditionalText
        {
            get { return null; }
        }

        public virtual ICommand AdditionalClickCommand
        {
            get { return null; }
        }

        public string CurrentConferenceColor
        {
            get { return Mvx.Resolve<IConferenceManager>().CurrentConferece.ConferenceColor; }
        }

        public bool DisposeOnPop { get; protected set; }

        /// <summary>
        /// True when the presenter rebuilt this view model by going back.
        /// </summary>
        public bool IsCreatedFromPopRequest
        {
            get { return RequestedBy != null && PopRequest.Equals(RequestedBy.AdditionalInfo); }
        }

        /// <summary>
        /// After a data reload the schedule is shown again as an automated request.
        /// </summary>
        public virtual void NotifyDataChanged()
        {
            ShowViewModel<ScheduleViewModel>(null, null, new MvxRequestedBy(MvxRequestedByType.Other, DataChangedRequest));
        }

        /// <summary>
        /// Returns true when the view model consumed the back button.
        /// </summary>
        public virtual bool HandleBackButtonPress()
        {
            return false;
        }

        /// <summary>
        /// The header's menu button.
        /// </summary>
        public ICommand ShowMenuCommand
        {
            get { return new MvxCommand(OnMenuClicked); }
        }

        protected virtual void OnMenuClicked()
        {
            ShowViewModel<MainMenuViewModel>();
        }

        protected void ShowPage(string uri)
        {
            Cirrious.MvvmCross.Plugins.WebBrowser.PluginLoader.Instance.EnsureLoaded();
            Mvx.Resolve<IMvxWebBrowserTask>().ShowWebPage(uri);
        }
    }
}
