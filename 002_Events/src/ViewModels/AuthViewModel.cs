using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Events.Services;
using Events.Services.Authentication;

namespace Events.ViewModels
{
    /// <summary>
    /// Sign-in screen: the entered name, or the Google, Facebook or VK account's name, is handed to
    /// AuthService, which keeps the signed-in user.
    /// </summary>
    public sealed class AuthViewModel : BaseViewModel
    {
        /// <summary>
        /// Navigation parameter; its property name matches the message parameter of Init.
        /// </summary>
        public sealed class Request
        {
            public Request(string message)
            {
                this.message = message;
            }

            public string message { get; private set; }
        }

        private readonly AuthService _authService;
        private string _message;
        private bool _isDialog;
        private string _userName;

        public AuthViewModel(AuthService authService)
        {
            _authService = authService;
        }

        public void Init(string message, bool isDialog)
        {
            _message = message;
            _isDialog = isDialog;
        }

        public string Message
        {
            get { return _message; }
        }

        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                RaisePropertyChanged(() => UserName);
                RaisePropertyChanged(() => CanSignUp);
            }
        }

        public bool CanSignUp
        {
            get { return !string.IsNullOrWhiteSpace(UserName); }
        }

        /// <summary>
        /// Shown as a dialog over another screen, back returns there instead of opening the menu.
        /// </summary>
        public bool ShouldShowMenuOnBack
        {
            get { return !_isDialog; }
        }

        public ICommand SignUpCommand
        {
            get { return new MvxCommand(SignUp, () => CanSignUp); }
        }

        public ICommand GoogleSignInCommand
        {
            get { return new MvxCommand(() => SignIn(Mvx.Resolve<IGPAuthService>().SignInAsync, user => FullName(user.FirstName, user.LastName), AuthService.LoginType.Google, Strings.Chat_signInFailedMessage)); }
        }

        public ICommand FacebookSignInCommand
        {
            get { return new MvxCommand(() => SignIn(Mvx.Resolve<IFBAuthService>().SignInAsync, user => FullName(user.FirstName, user.LastName), AuthService.LoginType.Facebook, null)); }
        }

        public ICommand VKSignInCommand
        {
            get { return new MvxCommand(() => SignIn(Mvx.Resolve<IVKAuthService>().SignInAsync, user => FullName(user.FirstName, user.LastName), AuthService.LoginType.Vkontakte, null)); }
        }

        public override string Title
        {
            get { return Strings.Title_signup; }
        }

        /// <summary>
        /// Listeners of AuthService go on with what waited for the sign-in; back leaves the screen.
        /// </summary>
        private void SignUp()
        {
            _authService.Authorize(UserName.Trim(), AuthService.LoginType.ByName);
        }

        /// <summary>
        /// A failed sign-in shows failedMessage, or the service's own message when there is none, on
        /// the screen's message line: an alert would go to a sign-in activity that is already closing.
        /// </summary>
        private async void SignIn<TUser>(Func<Task<TUser>> signIn, Func<TUser, string> userName, AuthService.LoginType type, string failedMessage)
        {
            try
            {
                var user = await signIn();
                _authService.Authorize(userName(user), type);
            }
            catch (Exception e)
            {
                _message = failedMessage ?? e.Message;
                RaisePropertyChanged(() => Message);
            }
        }

        private static string FullName(string firstName, string lastName)
        {
            return (firstName + " " + lastName).Trim();
        }

        public override bool HandleBackButtonPress()
        {
            if (!_authService.IsLoggedIn)
            {
                _authService.CancelAuth();
            }
            return false;
        }
    }
}
