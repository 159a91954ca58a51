using System;

namespace Events.DAL.Repository
{
    /// <summary>
    /// Databse transaction api
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        /// <summary>
        /// Saves data in transaction
        /// </summary>
        void Save();

        /// <summary>
        /// Rollbax current transaction. 
        /// If u call this method next call to Save method will not result with data saving
        /// </summary>
        void Cancel();
    }
}
