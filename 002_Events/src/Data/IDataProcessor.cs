using System.Collections.Generic;
using Events.Data.Process.Images;

namespace Events.Data
{
    /// <summary>
    /// Kind of data source a processor works on.
    /// </summary>
    public enum DataProcessorType {Repository,Parser,Entity}
    /// <summary>
    /// Finds resource names referenced by table fields and runs processors over them.
    /// </summary>
    public interface IDataProcessor
    {
        /// <summary>
        /// Get all information about resources used in data with specific field
        /// </summary>
        /// <returns>List of resources</returns>
        /// <param name="dataName">Table name</param>
        /// <param name="fieldName">Field of given table, that contains resource name</param>
	    IList<string> GetModuleResources(string dataName,string fieldName);
        
        /// <summary>
        /// Process resources in entities
        /// </summary>
        /// <param name="dataName">Data name.</param>
        /// <param name="processors">Processors.</param>
        void ProcessResources(string dataName,IList<IResourceProcessor> processors);
    }
}
