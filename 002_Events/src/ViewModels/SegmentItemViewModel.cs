/*
 * Wraps one UI component as a tab of a segmented control. Title, icon and view model type come
 * from the component, and BackupString can override the title. Selection state drives the
 * background shape, and a click makes this item the parent SegmentedViewModel's SelectedItem.
 * Across a save and reload, the component is found again by its Name in the current conference's
 * component list.
 */
using System;
using System.Windows.Input;
using Cirrious.CrossCore;
using Events.Components;
using Cirrious.MvvmCross.ViewModels;

namespace Events.ViewModels
{
	public class SegmentItemViewModel : BaseViewModel
	{
        public const string RequestedByAdditional = "segment_item";

		private readonly SegmentedViewModel _segmentedViewModel;
		private IUIComponent component;

	    private string backupString;

	    private const string selectedTitleColor = "#ffffff";

	    /// <summary>
	    /// Key under which the component's Name, not its type, is stored in the bundle.
	    /// </summary>
	    private const string field_component_name = "component_viewModelType";

		public SegmentItemViewModel (IUIComponent component, SegmentedViewModel segmentedViewModel)
		{
			this.component = component;
			_segmentedViewModel = segmentedViewModel;
		}

	    public string BackupString
	    {
	        get { 
                return backupString;
            }
            set
            {
                // Title reads BackupString first, so changing it must notify Title.
                backupString = value;
                RaisePropertyChanged(() => Title);
            }
	    }

		public override string Title { 
            get { 
                return BackupString ?? component.Name;
            }
        }

		public string IconName { 
            get { 
                return component.SegmentImageName;
            }
        }

	    public Type ViewModelType => component.ViewModelType;

	    bool _isItemSelected;

		public bool IsItemSelected { 
            get { 
                return _isItemSelected;
            }
            set
            {
				_isItemSelected = value;
				RaisePropertyChanged(() => IsItemSelected);
                // ItemBackground and TitleColor are computed, read-only properties, so selection
                // changes raise them too and bound views refresh.
                RaisePropertyChanged(() => ItemBackground);
                RaisePropertyChanged(() => TitleColor);
            }
        }

        /// <summary>
        /// Read from the current conference on every access; the value does not vary with
        /// selection.
        /// </summary>
        public override string TitleColor { 
            get { 
                return Mvx.Resolve<IConferenceManager>().CurrentConferece.ConferenceColor;
            }
        }

		public SegmentStates ItemBackground
		{ 
			get { 
				// Combines selection with side: a selected left item gives LeftSelected, and an
				// unselected right item gives Right.
				if (IsItemSelected)
					return _left? SegmentStates.LeftSelected : SegmentStates.RightSelected;
				return _left? SegmentStates.Left : SegmentStates.Right;
			}
		}

		bool _left;

		public bool Left
		{
			get { return _left;}
			set { _left = value;}
		}

		public ICommand SelectSegment
		{
			get { 
				return new MvxCommand(OnClick);
			}
		}

		internal void OnClick()
		{
			// The parent's setter does the rest: it notifies, raises SelectedItemChanged and
			// stores this item's index.
			_segmentedViewModel.SelectedItem = this;
		}

	    protected override void SaveStateToBundle(IMvxBundle bundle)
	    {
	        if (bundle != null)
	        {
	            bundle.Data[field_component_name] = component.Name;
	        }
	        base.SaveStateToBundle(bundle);
	    }

	    protected override void ReloadFromBundle(IMvxBundle state)
	    {
	        base.ReloadFromBundle(state);
	        if (state != null && state.Data != null && state.Data.ContainsKey(field_component_name))
	        {
	            var components = Mvx.GetSingleton<IConferenceManager>().CurrentConferece.UIComponents;
	            var name = state.Data[field_component_name];
	            // Keeps the last component whose Name matches; with no match, the current
	            // component stays.
	            foreach (var candidate in components)
	            {
	                if (candidate.Name.Equals(name))
	                    component = candidate;
	            }
	            base.Init(state);
	        }
	    }
	}
}
