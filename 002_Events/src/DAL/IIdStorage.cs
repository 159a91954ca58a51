using System.Collections.Generic;

namespace Events.DAL
{
    /// <summary>
    /// Separate id sets: favorites, system notifications and report notifications.
    /// </summary>
    public enum IdStorageKeys
    {
        FavoriteKey,
        SystemNotificationKey,
        ReportNotificationKey
    }

    /// <summary>
    /// Keeps integer ids as a set for each key; an id held under one key is independent of the
    /// others.
    /// </summary>
    public interface IIdStorage
    {
        bool ContainsIdForKey(int id,IdStorageKeys key);

        void AddIdForKey(int id,IdStorageKeys key);

        void RemoveIdForKey(int id,IdStorageKeys key);

        /// <summary>
        /// Remove all stored ids
        /// </summary>
        void ClearForKey(IdStorageKeys key);
        /// <summary>
        /// Id's contained in storage for key
        /// </summary>
        ISet<int> AllForKey(IdStorageKeys key);
    }
}
