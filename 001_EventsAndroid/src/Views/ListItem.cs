/*
 * A relative layout that turns its pressed state into commands. On each drawable state change it
 * runs TouchCommand while pressed and UntouchCommand otherwise, passing itself as the parameter.
 * Touch and intercept events are logged and left to the base class unchanged.
 */
using Events.Android.Utils;
using System.Windows.Input;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Events.Android.Views
{
    [Preserve]
    public class ListItem : RelativeLayout
    {
        public ICommand TouchCommand { get; set; }

        public ICommand UntouchCommand { get; set; }

        public ListItem(Context context) : base(context)
        {
            Initialize();
        }

        public ListItem(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ListItem(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            bool result = base.OnTouchEvent(e);
            Log.Debug("OnTouchEvent", "e {0} r:{1}", e, result);
            return result;
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            bool result = base.OnInterceptTouchEvent(ev);
            Log.Debug("OnInterceptTouchEvent", "ev {0} r:{1}", ev, result);
            return result;
        }
        
        private void setTouched(bool touched)
        {
            Log.Debug("setTouched", "touched {0}", touched);
            var command = touched ? TouchCommand : UntouchCommand;
            // Unbound commands are skipped.
            if (command != null)
                command.Execute(this);
        }

        /// <summary>
        /// Any drawable state change, such as focus or selection, runs the matching command again,
        /// so UntouchCommand can run many times while the item is not pressed.
        /// </summary>
        protected override void DrawableStateChanged()
        {
            base.DrawableStateChanged();
            setTouched(Pressed);
        }
    }
}
