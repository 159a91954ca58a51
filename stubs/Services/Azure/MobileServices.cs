// Stand-in of the Azure Mobile Services client: each table kept as a JSON file under the device's data folder, queries run in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices
{
    public static class CurrentPlatform
    {
        public static void Init()
        {
        }
    }

    public class MobileServiceClient
    {
        /// <summary>
        /// Both arguments are ignored: no request reaches a service, and each table is a JSON file
        /// named after T under the device's data folder.
        /// </summary>
        public MobileServiceClient(string applicationUrl, string applicationKey)
        {
        }

        public IMobileServiceTable<T> GetTable<T>()
        {
            return new MobileServiceTable<T>();
        }
    }

    public interface IMobileServiceTable<T>
    {
        IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate);

        Task<T> LookupAsync(object id);

        Task InsertAsync(T instance);

        Task UpdateAsync(T instance);

        Task DeleteAsync(T instance);
    }

    public interface IMobileServiceTableQuery<T>
    {
        IMobileServiceTableQuery<T> OrderBy<TKey>(Expression<Func<T, TKey>> keySelector);

        Task<List<T>> ToListAsync();
    }

    public class MobileServiceInvalidOperationException : InvalidOperationException
    {
        public MobileServiceInvalidOperationException(string message)
            : base(message)
        {
        }
    }

    internal sealed class MobileServiceTableQuery<T> : IMobileServiceTableQuery<T>
    {
        private readonly Func<IEnumerable<T>, IEnumerable<T>> _apply;

        public MobileServiceTableQuery(Func<IEnumerable<T>, IEnumerable<T>> apply)
        {
            _apply = apply;
        }

        public IMobileServiceTableQuery<T> OrderBy<TKey>(Expression<Func<T, TKey>> keySelector)
        {
            var key = keySelector.Compile();
            return new MobileServiceTableQuery<T>(rows => _apply(rows).OrderBy(key));
        }

        public Task<List<T>> ToListAsync()
        {
            // Returns every matching row, while the real service returns one page, 50 rows unless
            // the query takes more.
            return MobileServiceStore.Answer(() => _apply(MobileServiceTable<T>.Read().Select(row => row.ToObject<T>())).ToList());
        }
    }

    internal static class MobileServiceStore
    {
        /// <summary>
        /// Runs a request as the service would answer it: failing when the device has no network.
        /// </summary>
        internal static Task<TResult> Answer<TResult>(Func<TResult> request)
        {
            try
            {
                if (!Android.HostDevice.NetworkConnected)
                {
                    throw new HttpRequestException("Network is unreachable");
                }
                // The task is already finished when returned, so awaiting code continues at once
                // on the caller's thread instead of after a network round trip.
                return Task.FromResult(request());
            }
            catch (Exception exception)
            {
                return Task.FromException<TResult>(exception);
            }
        }

        internal static string Folder
        {
            get { return Path.Combine(Android.HostDevice.DataDirectory, "mobileservices"); }
        }
    }

    internal sealed class MobileServiceTable<T> : IMobileServiceTable<T>
    {
        private static readonly object Sync = new object();
        private static readonly PropertyInfo IdProperty = typeof(T).GetProperty("Id");

        private static string FilePath
        {
            get { return Path.Combine(MobileServiceStore.Folder, typeof(T).Name + ".json"); }
        }

        internal static List<JObject> Read()
        {
            lock (Sync)
            {
                if (!File.Exists(FilePath))
                {
                    return new List<JObject>();
                }
                return JArray.Parse(File.ReadAllText(FilePath)).Cast<JObject>().ToList();
            }
        }

        private static void Write(List<JObject> rows)
        {
            Directory.CreateDirectory(MobileServiceStore.Folder);
            File.WriteAllText(FilePath, new JArray(rows).ToString(Formatting.Indented));
        }

        private static string IdOf(object instance)
        {
            var id = IdProperty.GetValue(instance, null);
            return id == null ? null : id.ToString();
        }

        private static int IndexOf(List<JObject> rows, string id)
        {
            return rows.FindIndex(row => row["Id"] != null && row["Id"].ToString() == id);
        }

        private static void Stamp(T instance, string name)
        {
            var property = typeof(T).GetProperty(name);
            if (property != null && property.PropertyType == typeof(DateTime))
            {
                property.SetValue(instance, DateTime.UtcNow, null);
            }
        }

        public IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate)
        {
            // The predicate is compiled and run in memory, so any expression works, whereas the
            // real client must translate it into a query the service runs.
            var filter = predicate.Compile();
            return new MobileServiceTableQuery<T>(rows => rows.Where(filter));
        }

        public Task<T> LookupAsync(object id)
        {
            return MobileServiceStore.Answer(delegate
            {
                var rows = Read();
                int index = IndexOf(rows, id == null ? null : id.ToString());
                // A missing id yields default(T) here; the real client throws
                // MobileServiceInvalidOperationException for it.
                return index < 0 ? default(T) : rows[index].ToObject<T>();
            });
        }

        private static Task Run(Action action)
        {
            return MobileServiceStore.Answer(delegate
            {
                lock (Sync)
                {
                    action();
                }
                return 0;
            });
        }

        public Task InsertAsync(T instance)
        {
            return Run(delegate
            {
                var rows = Read();
                string id = IdOf(instance);
                if (IdProperty.PropertyType == typeof(string) && string.IsNullOrEmpty(id))
                {
                    IdProperty.SetValue(instance, Guid.NewGuid().ToString(), null);
                }
                else if (IdProperty.PropertyType != typeof(string) && id == "0")
                {
                    long next = rows.Select(row => (long)row["Id"]).DefaultIfEmpty(0).Max() + 1;
                    IdProperty.SetValue(instance, Convert.ChangeType(next, IdProperty.PropertyType), null);
                }
                else if (IndexOf(rows, id) >= 0)
                {
                    throw new MobileServiceInvalidOperationException("Conflict: a row with id " + id + " exists");
                }
                Stamp(instance, "__createdAt");
                rows.Add(JObject.FromObject(instance));
                Write(rows);
            });
        }

        public Task UpdateAsync(T instance)
        {
            return Run(delegate
            {
                var rows = Read();
                int index = IndexOf(rows, IdOf(instance));
                if (index < 0)
                {
                    throw new MobileServiceInvalidOperationException("Not Found");
                }
                var row = JObject.FromObject(instance);
                if (typeof(T).GetProperty("__createdAt") != null)
                {
                    row["__createdAt"] = rows[index]["__createdAt"];
                }
                rows[index] = row;
                Write(rows);
            });
        }

        public Task DeleteAsync(T instance)
        {
            return Run(delegate
            {
                var rows = Read();
                int index = IndexOf(rows, IdOf(instance));
                if (index < 0)
                {
                    throw new MobileServiceInvalidOperationException("Not Found");
                }
                rows.RemoveAt(index);
                Write(rows);
            });
        }
    }
}
