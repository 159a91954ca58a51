/*
 * Stream and file-name helpers as extension methods: draining a stream into a byte array, taking
 * the text after a name's last dot, and formatting a byte count with a binary unit.
 */
using System;
using System.IO;

namespace System.IO
{
    public static class FileUtils
    {
        public static byte[] ReadFully(this Stream stream)
        {
            byte[] buffer = new byte[2048];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                // Reads from the stream's current position in 2048-byte chunks until Read returns
                // 0.
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

		public static string FileExtension(this string fileName)
		{
			// A dot at index 0 or at the end gives an empty result, so "a.tar.gz" gives "gz" while
			// ".hidden" and "a." give empty.
			int indexOfDot = string.IsNullOrWhiteSpace (fileName) ? -1 : fileName.LastIndexOf ('.');
			if (!string.IsNullOrWhiteSpace (fileName) && indexOfDot > 0 && indexOfDot < fileName.Length - 1)
				return fileName.Substring (indexOfDot + 1);
			return string.Empty;
		}

		public static string HumanReadableFileSize(this long fileSize)
		{
			string containerString = string.Empty;
			int partSize = 0;

			// Units step by 1024 and division truncates, so 1536 gives "1 KB" and 500 gives "500"
			// with no unit.
			if (fileSize < 1024) {
				partSize = (int)fileSize;
			} else if (fileSize < 1048576) {
				partSize = (int)(fileSize / 1024);
				containerString = " KB";
			} else if (fileSize < 1073741824) {
				partSize = (int)(fileSize / (1048576));
				containerString = " MB";
			} else {
				partSize = (int)(fileSize / 1073741824);
				containerString = " GB";
			}

			return string.Format ("{0}{1}", partSize, containerString);
		}
    }
}
