/*
 * UI components expose a view model type, an MvvmCross bundle, image names and a validity check.
 * Groups share the view model, bundle and image, but collect subcomponents instead.
 */
using System;
using Cirrious.MvvmCross.ViewModels;

namespace Events.Components
{
    public interface IUIComponent: IComponent
    {
        Type ViewModelType { get; }

        MvxBundle Bundle { get; }

        string ImageResourceName { get; }

        string SegmentImageName { get; }

        bool IsValid ();
    }

	public interface IUIComponentGroup : IComponent
	{
		Type ViewModelType { get; }

		MvxBundle Bundle { get; }

		string ImageResourceName { get; }

		void AddSubcomponent(IUIComponent subComponent);
	}
}
