/*
 * Insert-or-replace helpers: a row whose primary key already exists is replaced. The generic form
 * maps the row by T, the other by the object's runtime type.
 */
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Events.Utils
{
    internal static class DbExtensions
    {
        public static void InsertOrUpdate<T>(this ISQLiteConnection con, object entity)
        {
            con.Insert(entity, "OR REPLACE", typeof(T));
        }

        public static void InsertOrUpdate(this ISQLiteConnection con, object entity)
        {
            con.Insert(entity, "OR REPLACE", entity.GetType());
        }
    }
}
