/*
 * Base for modules that pair one data name with the resource names and processors tied to it. All
 * three properties are virtual with protected setters, so only subclasses can fill them or compute
 * them.
 */
using System.Collections.Generic;
using Events.DAL.Repository;
using Events.Domain.Entities;
using System.Linq.Expressions;
using Cirrious.CrossCore;
using Events.Data;
using Events.DataModules;
using Events.Services;
using Cirrious.CrossCore.Platform;
using Events.Data.Process.Images;
using Events.Domain;


namespace Events.DataBindings
{
    public abstract class DataBindingModule
    {
        private string dataName;
        private IList<IResourceProcessor> resourceProcessors;
        private IList<string> resourceDependencies;


        protected DataBindingModule()
        {}

        /// <summary>
        /// DataBindingModulesPool keys modules by this value, so it must be set before the pool is
        /// built.
        /// </summary>
        public virtual string DataName {
        	get{ return dataName;}
        	protected set{dataName = value;}
        }

        public virtual IList<IResourceProcessor> ResourceProcessors
		{
			get{return resourceProcessors;}
			protected set{resourceProcessors = value;}
		}
		
		public virtual IList<string> ResourceDependencies
		{
			get{return resourceDependencies;}
			protected set{resourceDependencies = value;}
		}
    }
}
