/*
 * Collects the parts of a navigation bar through chained With... calls and hands them to one of
 * three layout strategies, which is picked by the static factory used. Build passes each stored
 * part to the strategy, including a freshly built container for the additional action, and lets
 * the strategy add its views to the root. Any conference logo is added to the root afterwards. The
 * builder holds views and commands only until Build runs, and does no layout work before that.
 */
using System.Windows.Input;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Events.Android.Controls.Navigation
{
    internal sealed class NavigationLayoutBuilder
    {
        private readonly Context _context;
		private readonly ViewGroup _root;
		private readonly INavigationHierarchyBuildStrategy _strategy;

		private View _actionIconView;
		private View _conferenceLogoView;
		private View _additionalActionView;
		private View _actionView;

		private ICommand _actionClickCommand;
		private ICommand _additionalCommand;

        /// <summary>
        /// Instances come only from the factories below, and each one pairs the root with a new
        /// strategy built over the same context.
        /// </summary>
        private NavigationLayoutBuilder(Context context, ViewGroup root, INavigationHierarchyBuildStrategy strategy)
        {
            _context = context;
            _root = root;
            _strategy = strategy;
        }

        /// <summary>
        /// The root is typed as RelativeLayout here because the strategies and CreateAdditionalView
        /// give its children RelativeLayout.LayoutParams and rules such as AlignParentRight and
        /// CenterVertical.
        /// </summary>
        public static NavigationLayoutBuilder CreateStaticTextBuilder(Context context, RelativeLayout root)
        {
            return new NavigationLayoutBuilder(context, root, new StaticTextNavigationBuildStrategy(context));
        }

        public static NavigationLayoutBuilder CreateSegmentedBuilder(Context context, RelativeLayout root)
        {
            return new NavigationLayoutBuilder(context, root, new SegmentedNavigationBuildStrategy(context));
        }

        public static NavigationLayoutBuilder CreateTabbedBuilder(Context context, RelativeLayout root)
        {
            return new NavigationLayoutBuilder(context, root, new TabbedBuildStrategy(context));
        }

        public NavigationLayoutBuilder WithActionIcon(View actionIcon)
        {
			_actionIconView = actionIcon;
            return this;
        }

        public NavigationLayoutBuilder WithAction(View actionView)
        {
            _actionView = actionView;
            return this;
        }

        public NavigationLayoutBuilder WithConferenceLogo(View conferenceLogo)
        {
            _conferenceLogoView = conferenceLogo;
			return this;
        }

        public NavigationLayoutBuilder WithAdditionalAction(View additionalAction)
        {
            _additionalActionView = additionalAction;
            return this;
        }

        public NavigationLayoutBuilder WithAdditionalCommand(ICommand command)
        {
            _additionalCommand = command;
            return this;
        }

        /// <summary>
        /// Returns a FrameLayout even when no additional action is set, so strategies can add it
        /// without a null check. Background, click handling and right alignment are applied only
        /// when an action view exists. The click handler reads _additionalCommand when the click
        /// happens and checks CanExecute(null) before Execute.
        /// </summary>
        protected View CreateAdditionalView()
        {
            var additionalView = new FrameLayout(_context);

			if (_additionalActionView != null)
			{
                additionalView.SetBackgroundResource(Resource.Drawable.toaster_0001_bb);

			    if (_additionalCommand != null)
			    {
			        additionalView.Click +=
			            delegate
			            {
			                if (_additionalCommand.CanExecute(null))
			                {
			                    _additionalCommand.Execute(null);
			                }
			            };
			    }

			    // The container wraps its content in width, fills the bar's height and is pinned
			    // to the parent's right edge.
			    var layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
                layoutParams.AddRule(LayoutRules.AlignParentRight);

			    additionalView.LayoutParameters = layoutParams;
                additionalView.AddView(_additionalActionView);
			}

            return additionalView;
		}

        public NavigationLayoutBuilder WithActionClickCommand(ICommand command)
        {
            _actionClickCommand = command;
            return this;
        }

        /// <summary>
        /// The strategy must receive every part before Apply, since Apply reads the stored views; a
        /// conference logo, when set, is added to the root after them. Calling Build twice adds the
        /// same views to the root again and Android refuses a view that already has a parent.
        /// </summary>
        public void Build()
        {
			_strategy.SetActionIcon(_actionIconView);
			// CreateAdditionalView runs here, so every Build call makes a new container.
			_strategy.SetAdditional(CreateAdditionalView());
			_strategy.SetActionClickCommand(_actionClickCommand);
			_strategy.SetActionContent(_actionView);

            _strategy.Apply(_root);

            // The logo is added after the strategy's views, and RelativeLayout draws later
            // children on top of earlier ones.
            if (_conferenceLogoView != null)
            {
                _root.AddView(_conferenceLogoView);
            }
        }
	}
}
