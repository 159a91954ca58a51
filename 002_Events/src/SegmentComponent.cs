/*
 * Groups child UI components under the component name Segment. The constructor creates the private
 * child list that AddSubcomponent appends to, and ViewModelType reports SegmentedViewModel.
 */
using System;
using System.Collections.Generic;
using Cirrious.MvvmCross.ViewModels;
using Events.Components;
using Events.ViewModels;

namespace Events
{
    [Component("Segment")]
    public class SegmentComponent : IUIComponentGroup
    {
        /// <summary>
        /// Never null after construction; children keep insertion order, and duplicates and null
        /// entries are added as given.
        /// </summary>
        private List<IUIComponent> _subcomponents;

        public SegmentComponent()
        {
            Subcomponents = new List<IUIComponent>();
        }

        private List<IUIComponent> Subcomponents
        {
            get { return _subcomponents; }
            set { _subcomponents = value; }
        }

        public void AddSubcomponent(IUIComponent subComponent)
        {
            Subcomponents.Add(subComponent);
        }

        public void InitComponent()
        {
            throw new NotImplementedException();
        }

        public Type ViewModelType
        {
            get { return typeof(SegmentedViewModel); }
        }

        public MvxBundle Bundle
        {
            get { throw new NotImplementedException(); }
        }

        public string ImageResourceName
        {
            get { throw new NotImplementedException(); }
        }

        public string Name
        {
            get { throw new NotImplementedException(); }
        }
    }
}
