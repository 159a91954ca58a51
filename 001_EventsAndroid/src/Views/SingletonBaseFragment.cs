/*
 * Base fragment whose ViewModel can be assigned only once: while a view model is present, later
 * assignments are ignored, so the fragment keeps its first one. The marker attribute is declared
 * inheritable, so subclasses carry it too.
 */
using System;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Events.ViewModels;

namespace Events.Android.Views
{
	[AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
	sealed class SingletonFragmentAttribute : Attribute
	{
	}
	
	[SingletonFragment]
	public abstract class SingletonBaseFragment<TVm> : BaseView<TVm> where TVm : BaseViewModel
	{
		protected SingletonBaseFragment()
		{
		}

		public override TVm ViewModel
		{
			get
			{
				return base.ViewModel;
			}
			set
			{
				if(base.ViewModel == null)
				{
					base.ViewModel = value;
				}
			}
		}
	}
}
