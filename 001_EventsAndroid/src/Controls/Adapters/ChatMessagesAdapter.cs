/*
 * Builds chat message rows for a bound list. The MvvmCross base adapter inflates or reuses each
 * row and binds it to its message, and then the row is styled by direction: a blue bubble for
 * outgoing messages and a white one for incoming.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

using Events.ViewModels;

namespace Events.Android.Controls.Adapters
{
    internal class ChatMessagesAdapter : MvxAdapter
    {
        public ChatMessagesAdapter(Context ctx, IMvxAndroidBindingContext bindingContext)
            : base(ctx, bindingContext)
        {
        }
        protected override View GetBindableView(View convertView, object dataContext, int templateId)
        {
            // Every bound item must be a ChatMessageViewModel, or this cast throws.
            var chatMessage = (ChatMessageViewModel)dataContext;
            var view = base.GetBindableView(convertView, dataContext, templateId);
            // Styling runs on every bind, not only on inflation, because a recycled row may still
            // carry the bubble and gravity of a message from the other side.
            DecorateView(view, chatMessage.IsOutgoing);
            return view;
        }

        private void DecorateView(View view, bool isOutgoing)
        {
            int drawableId = isOutgoing ? Resource.Drawable.blue_bubble : Resource.Drawable.white_bubble;
            using (var drawable = Context.Resources.GetDrawable(drawableId))
            {
                view.FindViewById(Resource.Id.txt_message).SetBackgroundDrawable(drawable);
            }
            // Assumes the message view sits inside a LinearLayout; otherwise lparams is null.
            // Outgoing (own) messages go right and incoming ones go left.
            var lparams = view.FindViewById(Resource.Id.txt_message).LayoutParameters as LinearLayout.LayoutParams;
            lparams.Gravity = isOutgoing ? GravityFlags.Right : GravityFlags.Left;
        }
    }
}
