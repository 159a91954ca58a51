using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Events.Services;

namespace Events.ViewModels
{
    /// <summary>
    /// Sign-in screen: the entered name is handed to AuthService, which keeps the signed-in user.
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
