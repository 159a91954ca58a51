/*
 * Holds binding modules keyed by data name and finds the module for an entity type through its
 * DataBindingAttribute. The pool is built once from a list. ModuleForName is a plain lookup that
 * returns null when the name is absent. ModuleForType reads the type's own bindings, falls back to
 * those on its interfaces, and returns the first binding whose name has a module.
 * DataBindingException is the error type raised for invalid field names on bound data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Events.DataBindings;
using Events.Domain.Entities;
using Cirrious.CrossCore;
using System.Reflection;
using Events.Data;
using Events.Services;

namespace Events.DataModules
{
    public class DataBindingException : Exception
    {
        public DataBindingException()
            : base()
        {
        }

        public DataBindingException(string message)
            : base(message)
        {
        }

        public DataBindingException(string message, Exception inner)
            : base (message, inner)
        {
        }
    }

    public sealed class DataBindingModulesPool
    {
        Dictionary<string, DataBindingModule> modulesByDataName;

        /*----------------------------------------------------------------------*/
        internal DataBindingModulesPool(IList<DataBindingModule> modules)
        {
            modulesByDataName = new Dictionary<string, DataBindingModule>();
            foreach (DataBindingModule module in modules)
            {
                // Dictionary.Add throws on a duplicate or null DataName, so every module needs a
                // distinct, non-null name.
                modulesByDataName.Add(module.DataName, module);
            }
        }
        /*----------------------------------------------------------------------*/
        public IList<DataBindingModule> Modules { get { return modulesByDataName.Values.ToList(); } }
        /*----------------------------------------------------------------------*/
        public DataBindingModule ModuleForName(string name)
        {
            DataBindingModule module;
            // TryGetValue leaves module null when the name is absent; a null name throws
            // ArgumentNullException.
            modulesByDataName.TryGetValue(name, out module);
            return module;
        }
        /*----------------------------------------------------------------------*/
        public DataBindingModule ModuleForType(Type entityType)
        {
            // Only attributes declared on the type itself are read, not those on its base classes.
            object[] dataBindings = entityType.GetCustomAttributes(typeof(DataBindingAttribute), false);
            if (dataBindings.Length == 0)
            {
                //probably, object is not the real object's type
                List<object> bindings = new List<object>();
                // The fallback collects bindings from every interface the type implements, in
                // GetInterfaces order.
                Type[] interfaces = entityType.GetInterfaces();
                foreach (Type i in interfaces)
                {
                    bindings.AddRange(i.GetCustomAttributes(typeof(DataBindingAttribute), false));
                }
                dataBindings = bindings.ToArray();
            }
            DataBindingModule module = null;
            // Returns the first binding whose name has a module, or null when no binding matches
            // or none exist.
            foreach (object o in dataBindings)
            {
                DataBindingAttribute db = o as DataBindingAttribute;
                module = ModuleForName(db.DataName);
                if (module != null)
                {
                    break;
                }
            }
            return module;
        }
        /*----------------------------------------------------------------------*/

        public DataBindingModule ModuleForType<T>() where T : Entity
        {
            // Limited to Entity subclasses and does the same lookup as the Type overload.
            Type entityType = typeof(T);
            return ModuleForType(entityType);
        }

        /*----------------------------------------------------------------------*/

    }
}
