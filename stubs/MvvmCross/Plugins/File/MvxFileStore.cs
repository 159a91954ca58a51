// Stand-in of MvvmCross's File plugin: IMvxFileStore on the real file system, relative paths under RootFolder.
using System;
using System.IO;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins;

namespace Cirrious.MvvmCross.Plugins.File
{
    public interface IMvxFileStore
    {
        bool Exists(string path);
        bool TryReadTextFile(string path, out string contents);
        bool TryReadBinaryFile(string path, Func<Stream, bool> readMethod);
        void WriteFile(string path, byte[] contents);
        void WriteFile(string path, Action<Stream> writeMethod);
        void DeleteFile(string path);
        void EnsureFolderExists(string folderPath);
        string PathCombine(string items0, string items1);
        string NativePath(string path);
    }

    public class MvxFileStore : IMvxFileStore
    {
        /// <summary>
        /// The app's own storage folder; the platform stand-in may point it elsewhere.
        /// </summary>
        public static string RootFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        private static string FullPath(string path)
        {
            return Path.Combine(RootFolder, path);
        }

        public bool Exists(string path)
        {
            return System.IO.File.Exists(FullPath(path));
        }

        public bool TryReadTextFile(string path, out string contents)
        {
            var fullPath = FullPath(path);
            contents = System.IO.File.Exists(fullPath) ? System.IO.File.ReadAllText(fullPath) : null;
            return contents != null;
        }

        public bool TryReadBinaryFile(string path, Func<Stream, bool> readMethod)
        {
            var fullPath = FullPath(path);
            if (!System.IO.File.Exists(fullPath))
                return false;
            using (var stream = System.IO.File.OpenRead(fullPath))
                return readMethod(stream);
        }

        public void WriteFile(string path, byte[] contents)
        {
            System.IO.File.WriteAllBytes(FullPath(path), contents);
        }

        public void WriteFile(string path, Action<Stream> writeMethod)
        {
            using (var stream = System.IO.File.Create(FullPath(path)))
                writeMethod(stream);
        }

        public void DeleteFile(string path)
        {
            System.IO.File.Delete(FullPath(path));
        }

        public void EnsureFolderExists(string folderPath)
        {
            Directory.CreateDirectory(FullPath(folderPath));
        }

        public string PathCombine(string items0, string items1)
        {
            return Path.Combine(items0, items1);
        }

        public string NativePath(string path)
        {
            return FullPath(path);
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPluginRegistration.RegisterOnce<IMvxFileStore>(() => new MvxFileStore());
        }
    }
}
