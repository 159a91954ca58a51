/*
 * Maps a data name to the types that store it and reads every stored item of that name through
 * reflection. The constructor scans the calling assembly for DataBindingAttribute and fills one
 * holder per distinct name. GetModuleResources and ProcessResources both go through
 * GetModuleDataItems, which finds the holder's repository type, opens a unit of work and
 * repository for it, and reads its AllList property. GetModuleResources collects one field's
 * non-null values as strings, and ProcessResources passes each prerenderable item to every given
 * processor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Reflection;
using Events.DataBindings;
using Cirrious.CrossCore;
using Events.Domain.Entities;
using Events.DAL.Repository;
using System.Resources;
using System.Collections;
using Events.Domain;
using Events.Services;
using Cirrious.CrossCore.Platform;

namespace Events.Data
{
	public sealed class DataProcessor : IDataProcessor
	{
		/// <summary>
		/// Groups the types that share one data name; a role that no type declares stays null.
		/// </summary>
		private class TypeProcessorHolder
		{
			public string Name;
			public Type EntityType;
			public Type ParserType;
			public Type RepositoryType;
		}

		private const string LTag = "DataProcessor";

		private readonly Logger _logger;

		/// <summary>
		/// One entry per distinct data name, filled only during construction.
		/// </summary>
		private List<TypeProcessorHolder> typeProcessors = new List<TypeProcessorHolder> ();
		
		public DataProcessor (Logger logger)
        {
			_logger = logger;
			FindAllProcessors ();
        }
		
		#region Operations with generics
        private void FindAllProcessors()
        {
            // Only types in the calling assembly are scanned, so bindings declared in other
            // assemblies are not registered.
            Assembly assembly = Assembly.GetCallingAssembly();
            Type[] types = assembly.GetTypes();
            foreach (Type type in types)
            {
                object[] attributes = type.GetCustomAttributes(typeof(DataBindingAttribute), false);
                if(attributes.Length>0)
                {
                    DataBindingAttribute dataAttribute = attributes[0] as DataBindingAttribute;
                    string name = dataAttribute.DataName;
                    // Reuses the holder for a name seen earlier, so a parser and a repository with
                    // the same name end up in the same holder.
                    TypeProcessorHolder currentProcessor = typeProcessors.Where(p=>p.Name == name).FirstOrDefault();
                    if( currentProcessor == null )
                    {
                        currentProcessor = new TypeProcessorHolder();
                        currentProcessor.Name = name;
                        typeProcessors.Add(currentProcessor);
                    }
                    switch (dataAttribute.ProcessorType)
                    {
                        case DataProcessorType.Repository:
                            currentProcessor.RepositoryType = type;
                            break;

                        case DataProcessorType.Parser:
                            currentProcessor.ParserType = type;
                            break;

                        // An Entity binding also becomes the repository type, so the entity type
                        // itself is later passed to NewRepository. If a Repository binding has the
                        // same name, whichever comes later in GetTypes order sets RepositoryType.
                        case DataProcessorType.Entity:
                            currentProcessor.RepositoryType = type;
                            currentProcessor.EntityType = type;
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        private static T Cast<T>(object o) {
            return (T)o;
        }

		private IEnumerable GetModuleDataItems(string dataName)
		{
            // Takes the first holder with this name. A missing holder, or one with no repository
            // type, yields null and leads to the exception below.
            Type repoType = typeProcessors.Where(p => p.Name == dataName).Select(p => p.RepositoryType).FirstOrDefault();
			if(repoType!=null)
			{
                using (IUnitOfWork  c_w = Mvx.GetSingleton<IRepositoryFactory>().NewUnitOfWork(true))
                {
                    using (IDisposable repo = Mvx.GetSingleton<IRepositoryFactory>().NewRepository(c_w, repoType))
                    {
                        // The repository type is only known at runtime, so its public instance
                        // AllList property is read through reflection.
                        IEnumerable values = repo.GetType().GetProperty("AllList", BindingFlags.FlattenHierarchy | BindingFlags.Public | BindingFlags.Instance).GetValue(repo, null) as IEnumerable;
                        return values;
                    }
                }
            }				
			// Reached when no repository type matches the name. A null name appears as the text
			// null in the message.
			throw new NullReferenceException (string.Format
			                                  ("[Repository for type `{0}' not found! Check for implementation or attributes",
			                                   dataName ?? "null"));
		}

        public IList<string> GetModuleResources(string dataName, string fieldName)
		{
			List<string> resources = new List<string>();
			IEnumerable values = GetModuleDataItems(dataName);
            PropertyInfo property = null;
			foreach(object obj in values)
			{
                // The property is looked up from the first item and reused for every later item.
                if (property == null)
                {
                    property = obj.GetType().GetProperty(fieldName, BindingFlags.FlattenHierarchy | BindingFlags.Public | BindingFlags.Instance);
                }
                // An empty source never reaches this check, so an unknown field name on empty data
                // returns an empty list instead of throwing.
                if (property == null)
                {
                    throw new Events.DataModules.DataBindingException(string.Format("Invalid field name `{0}' of dataType `{1}'", fieldName, dataName));
                }
                object val = property.GetValue(obj, null);
				// Null values are skipped, so the list can be shorter than the number of items.
				if (val != null)
				{
					resources.Add(val.ToString());
				}
			}
			return resources;
		}

        public void ProcessResources(string dataName, IList<Events.Data.Process.Images.IResourceProcessor> processors)
		{
			IEnumerable values = GetModuleDataItems(dataName);
			foreach (object obj in values)
			{
			    // Items that are not IPrerenderable are skipped. Each prerenderable item goes
			    // through every processor in list order.
			    if (obj is Events.Data.Process.Images.IPrerenderable)
				{
					Events.Data.Process.Images.IPrerenderable preObj = obj as Events.Data.Process.Images.IPrerenderable;
					foreach(var proc in processors)
					{
						proc.Prerender(preObj);
					}
				}
			}
		}
		#endregion
	}
}
