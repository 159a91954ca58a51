/*
 * String helpers for mapping a city name to an image name, filling a format template, and
 * capitalising the first character.
 */
using System;
using System.Linq;

namespace Events.Utils
{
    public static class StringUtils
    {
        /// <summary>
        /// Each entry pairs lowercase aliases of one city with the image name returned for it.
        /// </summary>
        static Tuple<string[], string>[] cities = 
        {
            Tuple.Create(new[] { "алматы", "almaty" }, "almaty1136"),
            Tuple.Create(new[] { "москва", "moscow" }, "msk1136"),
            Tuple.Create(new[] { "питер", "санкт-петербург", "piter" }, "piter1136"),
            Tuple.Create(new[] { "красноярск" }, "krasn1136"),
            Tuple.Create(new[] { "барнаул", "barnaul" }, "barnaul1136"),
            Tuple.Create(new[] { "новосибирск", "novosibirsk" }, "novosib1136"),
            Tuple.Create(new[] { "омск", "omsk" }, "omsk1136"),
            Tuple.Create(new[] { "екатеринбург", "ekaterinburg" }, "ekaterinburg"),
            Tuple.Create(new[] { "томск", "tomsk" }, "tomsk1136"),
            Tuple.Create(new[] { "ульяновск", "ulyanovsk" }, "ulyan1136"),
        };

        public static string CityImageName(this string russianName)
        {
            var search = russianName.ToLower();
            foreach (var city in cities)
            {
                // Array Contains matches a whole alias only, so "Москва" lowers to "москва" and
                // gives "msk1136", while "Москва " with a trailing space falls through to the
                // default.
                if (city.Item1.Contains(search))
                    return city.Item2;
            }

            return "default1136";
        }

        public static string Apply(this string template, params object[] args)
        {
            return string.Format(template, args);
        }

        public static string UppercaseFirst(this string str)
        {
            // Null or empty input gives an empty string; only the first character changes, so
            // "omsk" becomes "Omsk".
            if (string.IsNullOrEmpty(str))
                return string.Empty;
            return char.ToUpper(str[0]) + str.Substring(1);
        }
    }

}
