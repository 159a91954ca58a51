/*
 * Binding module whose resource lists are computed on every read by caller-supplied delegates
 * instead of being stored. The overridden setters still write the base fields, but reads never
 * return those stored values.
 */
using System.Collections.Generic;
using Events.DataBindings;
using Events.DAL.Repository;
using Events.Domain.Entities;
using Events.Services;
using Events.Domain;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.CrossCore;
using System.Collections;
using Cirrious.CrossCore.Exceptions;
using Events.PlatformBridge;
using Cirrious.MvvmCross.Plugins.File;
using Events.Data.Process.Images;

namespace Events.DataBindings.Building
{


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
			// The delegate runs on every read, so two reads may return different lists. Reading
			// before ResourceDelegate is set throws a NullReferenceException.
			get { return resourceDelegate.Invoke(); }
			protected set { base.ResourceDependencies = value; }
		}

        public override IList<IResourceProcessor> ResourceProcessors
        {
			// Same rule as above: ProcessorsDelegate must be assigned before any read.
			get { return procsDelegate.Invoke();}
            protected set { base.ResourceProcessors = value; }
        }



        /// <summary>
        /// Public way to set the otherwise protected DataName, which DataBindingModulesPool uses as
        /// its dictionary key.
        /// </summary>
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
