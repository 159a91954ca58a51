/*
 * Turns a JSON string from a binding into EllipsisOptions. The binding parameter is read as a
 * version number that picks a parser, and V1Parser copies the "text" field into Text.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Events.Android.Utils;
using Newtonsoft.Json.Linq;
using Org.Json;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class EllipsisValueConverter : MvxValueConverter<string, EllipsisOptions>
    {
        public EllipsisValueConverter ()
        {
        }

        protected override EllipsisOptions Convert (string value, Type targetType, object parameter, CultureInfo culture)
        {
            short version;
            // A missing or unparsable parameter falls back to version 1. For example, "2" gives 2
            // and "abc" gives 1.
            if (parameter == null || !short.TryParse (parameter.ToString (), out version))
                version = 1;
            return ParserForVersion (version).Parse (value);
        }

        private OptionsParser ParserForVersion (short version)
        {
            // Every version number gets a V1Parser.
            return new V1Parser ();
        }

    }

    class V1Parser : OptionsParser
    {
        public V1Parser ()
        {
        }

        public EllipsisOptions Parse (string raw)
        {
            // The org.json constructor throws JSONException for malformed input, and Get throws
            // when "text" is absent.
            var jsonInfo = new JSONObject (raw);
            return new EllipsisOptions {
                Text = jsonInfo.Get ("text").ToString ()
            };
        }
    }

}
