/*
 * Base view for a schedule cell. It owns an MvvmCross binding context, binds to the node's model
 * and tints its image overlay on touch. Prerender is the entry point: it computes and caches the
 * model's normal and highlighted colours and assigns Node, whose setter sets the data context and
 * creates bindings on first use. Touch and long-click handlers are attached when ImageView is
 * first read, and Dispose detaches them.
 */
using System;
using System.Linq.Expressions;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Events.Android.Controls;
using Events.Android.Controls.ValueConverters;
using Events.Android.Services;
using Events.Data.Domain;
using Events.Domain;
using Events.Android.Controls.Adapters;

namespace Events.Android.Views
{
    public abstract class ScheduledEventView :
        RelativeLayout, IOffscreenRenderableView, IMvxBindingContextOwner
    {
        /// <summary>
        /// Set after the first CreateBindings, so bindings are created once per view and later
        /// nodes only change the data context.
        /// </summary>
        private bool binded;
        private IMvxAndroidBindingContext _bindingContext;
        private Node _node;

        public ScheduledEventView(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
			Init ();
		}

		public ScheduledEventView(Context context)
			: base(context)
		{
			Init ();
		}

		public ScheduledEventView(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			Init ();
		}

		public ScheduledEventView(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			Init ();
		}

		/// <summary>
		/// The setter ignores its value; the context created in Init stays for the view's lifetime.
		/// </summary>
		public IMvxBindingContext BindingContext
		{
			get { return _bindingContext; }
			set { }
		}

		private TextView _titleView;

		public Node Node
		{
			get { return _node; }
			// The data context is set before the node is stored; a null node leaves the data
			// context as it was.
			set
			{
                if (value != null)
                {
                    OnViewModelSet(value.Model);
                }

				_node = value;
			}
		}

		/// <summary>
		/// TitleView is looked up in the inflated layout here, so this has to run after inflation;
		/// OnViewModelSet calls it at most once.
		/// </summary>
		protected virtual void CreateBindings()
		{
		    var bindingSet = this.CreateBindingSet<ScheduledEventView, ScheduledViewModel>();
			bindingSet.Bind (TitleView).For (ed => ed.Text).To (vm => vm.Title);
			bindingSet.Bind (this).For ("Click").To (vm => vm.ShowSelfCommand);
			bindingSet.Bind (this).For ("LongClick").To (vm => vm.ToggleFavoriteCommand);
			bindingSet.Bind (this).For (v => v.RightPadding).To (vm => vm.IsEventLast).WithConversion (new EventPaddingConverter (), null);

			bindingSet.Apply ();
		}
			
		/// <summary>
		/// Every constructor calls this, so BindingContext is non-null before any node is set.
		/// </summary>
		private void Init()
		{
			if(_bindingContext == null)
			{
				_bindingContext = new MvxAndroidBindingContext(Context, null, null);
			}
		}

        protected TextView TitleView
        {
            get { return _titleView ?? (_titleView = FindViewById<TextView> (Resource.Id.txt_title)); }
        }

		private void OnViewModelSet(object model)
		{
			BindingContext.DataContext = model;

            if (!binded && model != null)
            {
                CreateBindings();
                binded = true;
            }
		}

		/// <summary>
		/// A property so the padding binding can set it; the other three paddings are kept.
		/// </summary>
		public int RightPadding
		{
			get { return PaddingRight; }
			set { SetPadding (PaddingLeft, PaddingTop, value, PaddingBottom); }
		}

        public bool Layouted { get; set; }

        private CustomImageView _imageView;

        /// <summary>
        /// Found and configured on first read, which also attaches the touch and long-click
        /// handlers. A view whose ImageView is never read gets no touch handling from this class.
        /// </summary>
        protected CustomImageView ImageView
        {
            get
            {
                if (_imageView != null) return _imageView;

                _imageView = FindViewById<CustomImageView>(Resource.Id.img_bg);
                _imageView.UseCache = true;
                _imageView.ScaleToParent = false;
                SetTouchEvents();

                return _imageView;
            }
        }

        /// <summary>
        /// moved is cleared on Down and set on Up or Cancel; longClick is cleared on Down and set
        /// by OnLongClick.
        /// </summary>
        public bool moved;
        public bool longClick;

		private void OutOfTime()
		{
			if (!moved) 
			{
				if (ImageView.FrontColor != Color.Transparent) 
				{
					ImageView.FrontColor = Color.Transparent;
				}
			}
			ImageView.Invalidate ();


			moved = false;
		}

		/// <summary>
		/// Releases the cached child wrappers and detaches the handlers attached in SetTouchEvents.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (_imageView != null) 
				{
					_imageView.Dispose ();
					_imageView = null;
				}

				if (_titleView != null)
				{
					_titleView.Dispose ();
					_titleView = null;
				}

				Touch -= OnTouch;
				LongClick -= OnLongClick;
			}

			base.Dispose(disposing);
		}

		#region Click

		/// <summary>
		/// Records the gesture phase, then forwards the event to OnTouchEvent, because subscribing
		/// to Touch replaces the default handling that drives pressed state, click and long click.
		/// </summary>
		private void OnTouch(object sender, TouchEventArgs e)
		{
            var model = Node.Model;
			switch (e.Event.Action) {
				case MotionEventActions.Down:
					moved = false;
					longClick = false;
					break;
				case MotionEventActions.Up:
					ImageView.Invalidate ();
					moved = true;
					break;
				case MotionEventActions.Cancel:
					moved = true;
					ImageView.Invalidate ();
					break;
				default:
					break;
			}

			OnTouchEvent (e.Event);
		}

		bool _statePressed = false;
		Color _defaultColor;
		Color _highlightedColor;

		/// <summary>
		/// _statePressed makes each press and each release apply the colour once, rather than on
		/// every state change. Pressing sets the highlighted colour except for fillers; releasing
		/// restores the normal colour, or transparent for fillers.
		/// </summary>
		protected override void DrawableStateChanged ()
		{
			base.DrawableStateChanged ();

			if (Node != null)
            {
                var model = Node.Model;
				if (Pressed) 
				{
					if (!_statePressed)
					{
						// Colours are cached and refreshed whenever the current node's colours
						// differ, so a reused view follows its new node.
						if (_highlightedColor != (Color)model.HighlightedColor)
						{
							_highlightedColor = (Color)model.HighlightedColor;
						}

						if (ImageView.FrontColor != _highlightedColor)
						{
                            if (model.Type != EventStyle.FillerStyle)
                            {
                                ImageView.FrontColor = (Color)_highlightedColor;
                            }
						}
						_statePressed = true;
					}
				}
				else
				{
					if (_statePressed)
					{
						if (_defaultColor != (Color)model.NativeColorObject) {
							_defaultColor = (Color)model.NativeColorObject;
						}

						if (ImageView.FrontColor != _defaultColor)
						{
                            if (model.Type == EventStyle.FillerStyle)
                            {
                                ImageView.FrontColor = Color.Transparent;
                            }
                            else
                            {
                                ImageView.FrontColor = (Color)_defaultColor;
                            }
						}
						_statePressed = false;
					}
				}
			}
		}

		#endregion

        /// <summary>
        /// Returns the overlay to the normal colour, or transparent for fillers, so the pressed
        /// highlight is cleared when the long click fires.
        /// </summary>
        void OnLongClick(object sender, LongClickEventArgs e)
        {
			longClick = true;

        	var model = Node.Model;
            if (ImageView.FrontColor != (Color)model.NativeColorObject)
            {
                if (model.Type == EventStyle.FillerStyle)
                {
                    ImageView.FrontColor = Color.Transparent;
                }
                else
                {
					ImageView.FrontColor = (Color)model.NativeColorObject;
                }
            }
            ImageView.Invalidate();
        }

        private void SetTouchEvents()
        {
			Touch += OnTouch;
			LongClick += OnLongClick;
        }

        public abstract IRender Render(MvxViewModel model);
        public abstract void Update (IRender render);
      
        /// <summary>
        /// Colours are computed only when one of them is missing and are then cached on the model.
        /// The normal colour gets alpha 153 of 255, about 60 percent opacity, except for track
        /// titles; the highlight is the same colour fully opaque. For example, "#FF0000" gives a
        /// translucent red normally and solid red when pressed.
        /// </summary>
        public virtual void Prerender (Node node)
        {
            var model = node.Model;
            Layouted = false;
            Node = node;

            if (model != null)
            {
                if (model.NativeColorObject == null
                    || model.HighlightedColor == null)
                {
                    Color color = Color.ParseColor(model.Color);
                    if (!(node.Model is NewTrackViewModel))
                    {
                        color.A = 153;
                    }
                    model.NativeColorObject = color;
                    model.HighlightedColor = Color.ParseColor(model.Color);
                }
            }
        }
    }
}
