/*
 * Creates an SQLite connection for a given EVContext.
 */
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Events.Services
{
    public interface ISQLiteConnectionProvider
    {
        ISQLiteConnection Create (EVContext context);
    }
}
