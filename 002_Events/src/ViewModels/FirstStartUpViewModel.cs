/*
 * The first-run screen. Its close command navigates to the main menu once. The command is created
 * on first read and reused, and a flag makes later Close calls return without navigating again.
 */
using Cirrious.MvvmCross.ViewModels;
using Events.Services;
using System.Windows.Input;

namespace Events.ViewModels
{
	public sealed class FirstStartUpViewModel :  MvxViewModel
	{
		private const string LTAG = "FirstStartUpViewModel";

		/// <summary>
		/// Whether the Close event has already been called
		/// </summary>
        private bool _closeRequested;
        private MvxCommand _closeCommand;

		public FirstStartUpViewModel()
		{
		}

		public ICommand CloseCommand 
		{
			get
			{
				_closeCommand = _closeCommand ?? new MvxCommand(Close);
				return _closeCommand;
			}
		}

		private void Close()
		{
			if (_closeRequested)
			{
				return;
			}

			// The flag is set before navigating, so a repeated tap arriving afterwards does
			// nothing.
			_closeRequested = true;

			Log.Debug(LTAG, "Close");
			
			// navigate to main menu
			ShowViewModel<MainMenuViewModel>();
		}
	}
}
