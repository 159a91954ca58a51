/*
 * Decodes a REST response stream into one string with StreamReader, which defaults to UTF-8 with
 * byte-order-mark detection.
 */
using System.IO;
using Cirrious.MvvmCross.Plugins.Network.Rest;

namespace Events.Utils
{
    public static class DataDownloadExtensions
    {
        public static string ReadToEnd(this MvxStreamRestResponse response)
        {
            TextReader reader = new StreamReader(response.Stream);
            var data = reader.ReadToEnd();
            return data;
        }
    }
}
