namespace Events.DataBindings
{
    /// <summary>
    /// Builds a DataBindingModule step by step before it is read from Module.
    /// </summary>
    internal interface IModuleBuilder
    {
        /// <summary>
        /// Create name for binding module
        /// </summary>
        void BuildModuleName();


        /// <summary>
        /// Create list of resources used in binding module.
        /// List contains data about tables names and fields with resource names.
        /// </summary>
        void BuildResourceDependencies();

        /// <summary>
        /// Create list of resources used in binding module.
        /// Each resource contains process callback 
        /// </summary>
        void BuildResourceProcessors();

        /// <summary>
        /// Result of the build steps.
        /// </summary>
        DataBindingModule Module { get;}
    }
}
