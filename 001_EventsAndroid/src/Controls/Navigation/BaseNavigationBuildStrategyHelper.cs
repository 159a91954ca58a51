/*
 * Base class for navigation layout strategies. The explicit interface setters store the icon,
 * action content, additional view and click command in protected fields. Each subclass's Apply
 * then arranges them under the given root.
 */
using System;
using System.Windows.Input;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Java.Lang;
using Events.ViewModels;
using Exception = System.Exception;
using Object = Java.Lang.Object;
using Type = System.Type;

namespace Events.Android.Controls.Navigation
{
	abstract class BaseNavigationBuildStrategyHelper : INavigationHierarchyBuildStrategy
	{
		protected View _actionIconView;
		protected View _actionContentView;
		protected View _additionalView;
		protected ICommand _actionClickCommand;

		public abstract void Apply(ViewGroup root);

		void INavigationHierarchyBuildStrategy.SetActionIcon(View view)
		{
			_actionIconView = view;
		}

		void INavigationHierarchyBuildStrategy.SetActionContent(View view)
		{
			_actionContentView = view;
		}

		void INavigationHierarchyBuildStrategy.SetAdditional(View view)
		{
			_additionalView = view;
		}

		void INavigationHierarchyBuildStrategy.SetActionClickCommand(ICommand command)
		{
			_actionClickCommand = command;
		}

		/// <summary>
		/// Width 0 with weight 1 in a horizontal LinearLayout makes this view take all leftover
		/// space, pushing its siblings apart; the height is 1 pixel.
		/// </summary>
		protected View CreatePlaceHolderView(Context context)
		{
			var placeholderView = new View(context);
			placeholderView.LayoutParameters = new LinearLayout.LayoutParams(0,
				1,
				1.0f);
			return placeholderView;
		}
	}
}
