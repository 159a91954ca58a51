/*
 * Event data for a selection change. It carries the selected segment item view model and whether a
 * pop request caused the change. Both values are fixed at construction, and the flag defaults to
 * false.
 */
using System;

namespace Events.ViewModels
{
	public class SelectedItemChangedEventArgs:EventArgs
	{
		private SegmentItemViewModel _viewModel;
		private bool _changedByPopRequest;

		public SelectedItemChangedEventArgs(SegmentItemViewModel viewModel, bool changedByPopRequest = false)
		{
			ViewModel = viewModel;
			ChangedByPopRequest = changedByPopRequest;
		}

		public SegmentItemViewModel ViewModel
		{
			get { return _viewModel; }
			private set { _viewModel = value; }
		}

		public bool ChangedByPopRequest
		{
			get { return _changedByPopRequest; }
			private set { _changedByPopRequest = value; }
		}
	}
}
