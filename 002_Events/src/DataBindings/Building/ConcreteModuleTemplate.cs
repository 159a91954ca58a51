using System.Collections.Generic;
using Events.DataBindings;
using Events.DAL.Repository;
using Events.Domain.Entities;
using Events.DAL.Utils;
using Events.Services;
using Events.Network;
using Events.Data.Json;
using Events.Domain;
using Events.Helpers;
using Events.Settings;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.CrossCore;
using System.Collections;
using Events.Exceptions;
using Cirrious.CrossCore.Exceptions;
using Events.Reporting;
using Events.PlatformBridge;
using Cirrious.MvvmCross.Plugins.File;
using Events.Helpers.Promitive;
using Events.Data.Process.Images;

namespace Events.DataBindings.Building
{
	internal delegate IList<string> ResorceDependenciesDelegate();
	internal delegate IList<IResourceProcessor> ResourceProcessorsDelegate();


    /// <summary>
    /// The lists are computed on each read by calling the delegates, not stored.
    /// </summary>
    internal class ConcreteModuleTemplate : DataBindingModule
    {
		private ResorceDependenciesDelegate resourceDelegate;
		private ResourceProcessorsDelegate procsDelegate;


        public ConcreteModuleTemplate():base()
        {
        }

		public ResorceDependenciesDelegate ResourceDelegate
		{
			get { return resourceDelegate; }
			set { resourceDelegate = value; }
		}

		public ResourceProcessorsDelegate ProcessorsDelegate
		{
			get { return procsDelegate; }
			set { procsDelegate = value; }
		}

		public override IList<string> ResourceDependencies 
		{ 
			// Throws NullReferenceException when the delegate was never set.
			get { return resourceDelegate.Invoke(); }
			// Stores into the base field, but the getter never reads it back.
			protected set { base.ResourceDependencies = value; }
		}

        public override IList<IResourceProcessor> ResourceProcessors
        {
			get { return procsDelegate.Invoke();}
            protected set { base.ResourceProcessors = value; }
        }



        public void SetName(string name)
        {
            this.DataName = name;
        }

        public override string ToString()
        {
            return string.Format("[DataBindingModule: {0}]", DataName);
        }
    }
}
