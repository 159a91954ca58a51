/*
 * Plain argument holders for building a data binding module: a name plus dependencies. The
 * dependencies give a resource folder, a list of table and field pairs that name resources, and
 * processor names. Two delegates supply resource name lists and processor lists.
 */
using System.Collections.Generic;
using Events.Data.Process.Images;

namespace Events.DataBindings.Building
{
    internal delegate IList<string> ResorceDependenciesDelegate();
    internal delegate IList<IResourceProcessor> ResourceProcessorsDelegate();
    internal struct ModuleDependencieArgument               
    {
        public string ResourceFolder;

        public List<Resource> Resources;

        public List<string> Processors;

        internal struct Resource
        {
            public string DataName;
            public string FieldName;
        }
    }

    internal struct ModuleArguments
    {
        public string Name;
        public ModuleDependencieArgument Dependencies;
    }
}
