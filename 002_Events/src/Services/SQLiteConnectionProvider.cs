/*
 * Opens the database file "default.db" under a context's Root through the injected factory. Each
 * connection is wrapped in ThreadSafeSQLiteConnection. The provider is a lazily created singleton,
 * but every Create call returns a new connection.
 */
namespace Events.Services
{
    using Cirrious.CrossCore;
    using Cirrious.MvvmCross.Community.Plugins.Sqlite;
    using Cirrious.MvvmCross.Plugins.File;
    using System;
    using Events.IOC;

    [Implementation(Lazy = true, Scope = Scope.Singleton)]
    internal class SQLiteConnectionProvider : ISQLiteConnectionProvider
    {
        private const string LTAG = "SQLiteConnectionProvider";
        private const string DefaultDatabaseFilename = "default.db";

        private readonly ISQLiteConnectionFactory _factory;
        private readonly IMvxFileStore _fileStore;

        public SQLiteConnectionProvider(ISQLiteConnectionFactory factory, IMvxFileStore fileStore)
        {
            _factory = factory;
            _fileStore = fileStore;
        }

        private ISQLiteConnection Create(string name)
        {
            var result = _factory.Create(name);
            result.BusyTimeout.Add(result.BusyTimeout);
            // Callers get the wrapper, not the raw connection from the factory.
            return ThreadSafeSQLiteConnection.Wrap(result);
        }

        ISQLiteConnection ISQLiteConnectionProvider.Create(EVContext context)
        {
            if (context == null)
            {
                // A null context is rejected with an ArgumentException whose message is "context".
                throw new ArgumentException("context");
            }
            // Each context has its own database file. For example, Root "conf1" gives the combined
            // path of "conf1" and "default.db".
            var databaseFilename = _fileStore.PathCombine(context.Root, DefaultDatabaseFilename);
            return Create(databaseFilename);
        }
    }
}
