/*
 * One entry of the main menu, wrapping a UI component. Its name and image names come from the
 * component. Selection and touch state choose the image and the alpha. A click selects the entry
 * and navigates to the component's view model type, passing the component's bundle. Setting
 * IsItemSelected to true first sets it to false on every other entry of the owning main menu.
 */
using Events.Components;
using Events.DataBindings;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using System;
using System.Linq.Expressions;
using System.Windows.Input;

namespace Events.ViewModels
{
	public class MenuItemViewModel : MvxViewModel
	{
		/// <summary>
		/// Sent as the additional value of the MvxRequestedBy that OnClick builds.
		/// </summary>
		public const string RequestedByAdditional = "menu_item";

		private readonly MainMenuViewModel _mainMenuViewModel;
		
		private IUIComponent _component;

		public MenuItemViewModel(IUIComponent component, MainMenuViewModel mainMenuViewModel)
		{
			Component = component;
			_mainMenuViewModel = mainMenuViewModel;
		}

		public IUIComponent Component
		{
			get
			{
				return _component;
			}
			private set
			{
				_component = value;
			}
		}

		public string Name
		{
			get
			{
				return Component.Name;
			}
			// The value is ignored, so Name always follows the component.
			set
			{
				//nothing to set
			}
		}

		private string _image;

		public string Image
		{
			get
			{
				if (_isItemSelected || _isItemTouched)
				{
					var imageName = Component.ImageResourceName;

					// Inserting at Length appends the suffix. For example, "menu_news" becomes
					// "menu_news_pressed".
					imageName = imageName.Insert(imageName.Length, "_pressed");

					// The getter recomputes _image on each read, so a value assigned through the
					// setter is replaced on the next read.
					_image = imageName;
				}
				else
				{
					_image = Component.ImageResourceName;
				}

				return _image;
			}
			set
			{
				_image = value;

				RaisePropertyChanged(() => HighlightedImage);
				RaisePropertyChanged(() => Image);
			}
		}

		private string _selectedDot;

		public string SelectedDot
		{
			get
			{
				if (_selectedDot == null)
				{
					_selectedDot = "sidebar_selected_dot2x";
				}

				return _selectedDot;
			}
		}
		
		public string HighlightedImage
		{
			get
			{
				var imageName = Component.ImageResourceName;
				
				imageName = imageName.Insert(imageName.Length, "_pressed");
				
				return imageName;
			}
			set
			{
				_image = value;
				
				RaisePropertyChanged(() => HighlightedImage);
			}
		}

		public double Alpha
		{
			get
			{
				// Traced: touched gives 1.0, selected gives 1.0, and neither gives 0.75.
				var result = _isItemTouched ? 1.0 : 0.75;
				
				result = _isItemSelected ? 1.0 : result;

				return result;
			}
		}

		private bool _isItemSelected;

		public bool IsItemSelected
		{
			get
			{
				return _isItemSelected;
			}
			set
			{
				// Other entries are cleared before this flag is set. They are cleared by assigning
				// false, which does not call SetSelectionForMenuItems again, so the loop never
				// recurses.
				if (value)
					SetSelectionForMenuItems();
				
				_isItemSelected = value;

				RaisePropertyChanged(() => IsItemSelected);
				RaisePropertyChanged(() => Alpha);
				RaisePropertyChanged(() => Image);
			}
		}

		public ICommand MenuButtonClick
		{
			get { return new MvxCommand(OnClick); }
		}

		public ICommand MenuButtonTouch
		{
			get
			{
				return new MvxCommand(OnTouch);
			}
		}


		public ICommand MenuButtonUntouch
		{
			get { return new MvxCommand(OnUntouch); }
		}

		private void SetSelectionForMenuItems()
		{
			var items = _mainMenuViewModel.MenuItems;
			
			foreach (var item in items)
			{
				if(!item.Equals(this))
					item.IsItemSelected = false;
			}
		}

		private bool _isItemTouched;

		public bool IsItemTouched
		{
			get
			{
				return _isItemTouched;
			}
			set
			{
				_isItemTouched = value;

				RaisePropertyChanged(() => IsItemTouched);
				RaisePropertyChanged(() => Alpha);
				RaisePropertyChanged(() => Image);
			}
		}

		public void OnTouch()
		{
			IsItemTouched = true;
		}

		public void OnUntouch()
		{
			IsItemTouched = false;
		}

		internal void OnClick()
		{
			IsItemSelected = true;
			
			var requestedBy = new MvxRequestedBy(MvxRequestedByType.UserAction, RequestedByAdditional);
			// The component's bundle is passed as the navigation parameters for its view model
			// type.
			ShowViewModel(Component.ViewModelType, Component.Bundle, requestedBy: requestedBy);
		}


		const string field_is_item_selected = "_isItemSelected";


		protected override void SaveStateToBundle(IMvxBundle bundle)
		{
			if(bundle != null)
			{
				// Stored as the text "True" or "False", which Boolean.Parse reads back on reload.
				bundle.Data[field_is_item_selected] = _isItemSelected.ToString();
			}
			
			base.SaveStateToBundle(bundle);
		}

		protected override void ReloadFromBundle(IMvxBundle state)
		{
			base.ReloadFromBundle(state);
			
			if (state != null && state.Data != null && state.Data.ContainsKey(field_is_item_selected))
			{
				// Restoring true also clears the selection of the other entries in the owning
				// menu.
				IsItemSelected = Boolean.Parse(state.Data[field_is_item_selected]);
			}
		}
	}
}
