namespace Events.IOC
{
    /// <summary>
    /// Level 0 :
    /// Services, readers
    /// 
    /// Level 1:
    /// Repositories , Merger
    /// 
    /// Level 2 :
    /// Mergers
    /// 
    /// Level 3:
    /// ViewModels
    /// 
    /// </summary>
    public enum Scope
    {
        /// <summary>
        /// One instance for everything
        /// </summary>
        Singleton = 0,

        /// <summary>
        /// Every object has its own instance
        /// </summary>
       Prototype = 1,

        /// <summary>
        /// Other names of Singleton used by the platform part
        /// </summary>
        AppSession = Singleton,
        LazyShared = Singleton,
    }
}
