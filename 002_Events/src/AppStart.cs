/*
 * Picks the first screen at startup. A static pending action can be pushed before Start runs.
 * Start reads it once and clears it, then opens the main menu with a report id, with a what's-on
 * flag, or with no parameters.
 */
using Cirrious.MvvmCross.ViewModels;
using Events.Services;
using Events.ViewModels;
using System;

namespace Events
{
	public class AppStart : MvxNavigatingObject, IMvxAppStart
	{
		public AppStart()
		{
		}

		public enum StartupActionType
		{
			Default,
			ShowEvent,
			ShowWhatsOn,
			/// <summary>
			/// This has the same underlying value as ShowEvent, so the switch in Start handles both
			/// through the ShowEvent case.
			/// </summary>
			ShowFavoriteEvent = ShowEvent,
		}

		public struct StartupAction
		{
			public StartupActionType Type;
			public object Arg;
		}

		private static StartupAction _startupAction;

		public static void PushStartupAction(StartupAction action)
		{
			_startupAction = action;
		}

		private StartupAction PopStartupAction()
		{
			var s = _startupAction;
			// Only Type is reset, so Arg keeps its old value. A later Start sees Default and opens
			// the menu without parameters.
			_startupAction.Type = StartupActionType.Default;
			return s;
		}

	    const string LTAG = "AppStart";

		public void Start(object hint = null)
		{
			Log.Debug(LTAG, "Startup");
			try
			{
				object param = null;
				StartupAction action = PopStartupAction();
				switch (action.Type)
				{
					case StartupActionType.ShowEvent:
						int reportId = (int)action.Arg;
						// The anonymous member name reportId matches the reportId parameter of
						// MainMenuViewModel.Init.
						param = new { reportId };
						break;
					case StartupActionType.ShowWhatsOn:
						param = new { showWhatsOn = true };
						break;
				}
				if (param != null)
				{
					ShowViewModel<MainMenuViewModel>(param);
				}
				else
				{
					ShowViewModel<MainMenuViewModel>();
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
