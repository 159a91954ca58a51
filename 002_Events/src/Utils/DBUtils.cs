/*
 * Finds the largest Id stored for an entity type by loading every row of its table and sorting the
 * Ids; an empty table gives 0.
 */
using System.Linq;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Events.Domain.Entities;

namespace Events.Utils
{
    internal static class DBUtils
    {
        public static int GetLastIdForEntity<E>(ISQLiteConnection con) where E : Entity, new()
        {
            var list = con.Table<E>().ToList();
            return list.Select(e => e.Id).OrderByDescending(e => e).FirstOrDefault();
        }
    }
}
