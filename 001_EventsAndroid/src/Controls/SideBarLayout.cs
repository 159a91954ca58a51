/*
 * A relative layout that keeps every touch from its children while the host's menu is closed or
 * the app is not loaded.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Events.Android.Views;

namespace Events.Android.Controls
{
    class SideBarLayout : RelativeLayout
    {
        public SideBarLayout(Context context) : base(context)
        {
        }

        public SideBarLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public SideBarLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        private MainMenuView Host
        {
            // The host is this layout's context, so the layout must live in a MainMenuView or the
            // cast throws.
            get { return (MainMenuView)Context; }
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (!Host.IsMenuOpened || !Host.IsAppLoaded)
            {
                return true;
            }
            else
            {
                return base.OnInterceptTouchEvent(ev);
            }
        }
    }
}
