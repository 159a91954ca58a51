/*
 * Holds a row of segment tabs built from Segments and tracks which one is selected. Init wraps
 * each component in a SegmentItemViewModel, and Start then calls PostInit to choose the first
 * selection. Each change raises SelectedItemChanged and saves the item's index in preferences
 * under a key derived from the segments' view model types. PostInit reads that index back when the
 * view model comes from a pop request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Events.Components;
using Events.DataBindings;
using Events.PlatformBridge;
using Cirrious.MvvmCross.ViewModels;

namespace Events.ViewModels
{
    public class SegmentedViewModel : BaseViewModel
    {
        public event EventHandler<SelectedItemChangedEventArgs> SelectedItemChanged;

        private readonly List<IUIComponent> _segments = new List<IUIComponent>();
        private readonly IObservableCollection<SegmentItemViewModel> _items = new SimpleObservableCollection<SegmentItemViewModel>();

        /// <summary>
        /// Sorting the type names makes the key independent of tab order: segments typed B and A
        /// both give "SegmentedViewModel&lt;A_B&gt;#KeySelectedItem".
        /// </summary>
        private string KeySelectedItem => $"SegmentedViewModel<{string.Join("_", SegmentItems.OrderBy(i => i.ViewModelType.Name).Select(i => i.ViewModelType.Name))}>#KeySelectedItem";

        public override string Title => SelectedItem != null ? SelectedItem.Title : string.Empty;

        public IObservableCollection<SegmentItemViewModel> SegmentItems => _items;

        public List<IUIComponent> Segments => _segments;

        private SegmentItemViewModel _segmentItem;

        public SegmentItemViewModel SelectedItem
        {
            get
            {
                return _segmentItem;
            }
            set
            {
                if (value != null && _segmentItem != value)
                {
                    _segmentItem = value;
                    RaisePropertyChanged(() => SelectedItem);
                    RaisePropertyChanged(() => Title);
                    if (SelectedItemChanged != null)
                    {
	                    var args = new SelectedItemChangedEventArgs(value, IsCreatedFromPopRequest);
                        SelectedItemChanged(this, args);
                    }
                    var index = SegmentItems.IndexOf(_segmentItem);
                    var key = KeySelectedItem;
                    Mvx.Resolve<AbstractPreferencesProvider>().PutPreference(key, index);
                }
            }
        }

        public override void Start()
        {
            base.Start();
            PostInit();
        }

        public void PostInit()
        {
            // && binds before ||, so this runs when items exist and nothing is selected yet, or
            // whenever the view model came from a pop request.
            if (_items.Any() && _segmentItem == null || IsCreatedFromPopRequest)
            {
                var index = 0;
                var radio = (int) Mvx.Resolve<AbstractPreferencesProvider>().GetPreference(KeySelectedItem, 0);

                if (IsCreatedFromPopRequest)
                {
                    index = radio;
                }
                // Outside a pop request the index is 0; a saved index beyond the item list falls
                // back to the first item.
                SelectedItem = _items.Count() > index ? _items[index] : _items.First();
				// The setter above has just saved the new index; this writes the earlier saved
				// value back, so a fresh start on item 0 keeps the stored choice.
				Mvx.Resolve<AbstractPreferencesProvider>().PutPreference(KeySelectedItem, radio);
            }
        }

        protected override void OnMenuClicked()
        {
            // Resets the saved choice so the next restore starts on the first tab.
            Mvx.Resolve<AbstractPreferencesProvider>().PutPreference(KeySelectedItem, 0);
            base.OnMenuClicked();
        }

        public virtual void Init()
        {
            if (Segments != null)
            {
                SegmentItems.Clear();
                foreach (var component in Segments)
                {
                    var segmentItem = new SegmentItemViewModel(component, this);
                    // Only the first item is marked selected and left; later items keep Left false
                    // and so draw as right segments. SelectedItem itself is not set here.
                    if (SegmentItems.Count == 0)
                    {
                        segmentItem.IsItemSelected = true;
                        segmentItem.Left = true;
                    }
                    SegmentItems.Add(segmentItem);
                }
            }
        }
    }
}
