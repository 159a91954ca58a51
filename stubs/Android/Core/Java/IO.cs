// Stand-in of java.io: File as a path on the host's disk and the IO exception types.
using System;

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public File(File parent, string name) : this(System.IO.Path.Combine(parent.Path, name)) { }

        public string Path { get; private set; }
        public string AbsolutePath { get { return System.IO.Path.GetFullPath(Path); } }
        public string Name { get { return System.IO.Path.GetFileName(Path); } }

        public bool Exists() { return System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path); }

        public bool Mkdirs()
        {
            if (System.IO.Directory.Exists(Path))
                return false;
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }

        public override string ToString() { return Path; }
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException() { }
        public FileNotFoundException(string message) : base(message) { }
    }
}
