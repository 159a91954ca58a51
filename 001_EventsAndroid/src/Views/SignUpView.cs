/*
 * Sign-up fragment bound to AuthViewModel. The login button's text is light gray unless CanSignUp
 * is true, in which case it takes the view model's conference colour; it is set at inflation, when
 * the view model is set, and on each CanSignUp change. The image button auth_fb_login is enabled
 * on resume only when a specific app package is installed. The keyboard is hidden when the
 * fragment stops.
 */
using System;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Events.Android.Utils;
using Events.ViewModels;

namespace Events.Android.Views
{
	public sealed class SignUpView : BaseView<AuthViewModel>
	{
		private Handler _handler;

		/// <summary>
		/// JNI handle constructor: SetHandle attaches this managed object to an existing Java
		/// instance.
		/// </summary>
		public SignUpView(IntPtr handle, JniHandleOwnership ownership)
		{
			SetHandle(handle, ownership);
		}

		public SignUpView() { }

		protected override View InflateView()
		{
			_handler = new Handler();
			var view = this.BindingInflate(Resource.Layout.loginLayout);

			var editUser = view.FindViewById<EditText>(Resource.Id.auth_login_edit);
			editUser.AddTextChangedListener(EditTextDisableCharacters.CreateNewLineDisabledListener());
			var btnSignUp = view.FindViewById<Button>(Resource.Id.auth_btnLogin);
			// Starts gray; OnViewModelSet and CanSignUp changes recolour it.
			btnSignUp.SetTextColor(Color.LightGray);

			SetupNavigationHeader(view);

			return view;
		}

		private void SetupNavigationHeader(View view)
		{
			if(ViewModel != null && ViewModel.ShouldShowMenuOnBack)
			{
				return;
			}
		}

		public override void OnResume()
		{
			base.OnResume();
			View.FindViewById<ImageButton>(Resource.Id.auth_fb_login).Enabled = IsFacebookAppInstalled;
		}

		/// <summary>
		/// Returns true when the package manager finds the package. NameNotFoundException, and a
		/// null result, both give false.
		/// </summary>
		private bool IsFacebookAppInstalled
		{
			get
			{
				try
				{
					var info = Activity.PackageManager.GetPackageInfo("com.facebook.katana", 0);
					return info != null;
				}
				catch(PackageManager.NameNotFoundException)
				{
				}

				return false;
			}
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet();

			View.FindViewById<Button>(Resource.Id.auth_btnLogin).SetTextColor(ViewModel.CanSignUp ? Color.ParseColor(ViewModel.CurrentConferenceColor) : Color.LightGray);
		}

		public override void OnStart()
		{
			base.OnStart();

			// Subscribes only when a view exists; OnDestroy detaches the handler.
			if(View != null)
			{
				ViewModel.PropertyChanged += OnViewModelPropertyChanged;
			}
		}

		private void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName.Equals ("CanSignUp")) 
			{
				if (View != null) 
				{
					View.FindViewById<Button> (Resource.Id.auth_btnLogin).SetTextColor (ViewModel.CanSignUp ? Color.ParseColor (ViewModel.CurrentConferenceColor) : Color.LightGray);
				}
			}
		}

		public override void OnStop()
		{
			if(View != null)
			{
				// Uses the login field's window token to hide the keyboard before base.OnStop
				// runs.
				KeyboardUtils.HideKeyboadForWindow(View.FindViewById<EditText>(Resource.Id.auth_login_edit).WindowToken);
			}
			
			base.OnStop();
		}

		public override void OnDestroy()
		{
			ViewModel.PropertyChanged -= OnViewModelPropertyChanged;
			
			base.OnDestroy();
		}
	}
}
