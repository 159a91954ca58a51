// Stand-in of MvvmCross's string dictionary writer/parser: a dictionary as one text, {'key':'value',...} with quotes and backslashes escaped.
using System;
using System.Collections.Generic;
using System.Text;

namespace Cirrious.MvvmCross.Parse.StringDictionary
{
    public class MvxStringDictionaryWriter
    {
        public string Write(IDictionary<string, string> dictionary)
        {
            if (dictionary == null)
                return "{}";
            var builder = new StringBuilder("{");
            var first = true;
            foreach (var pair in dictionary)
            {
                if (!first)
                    builder.Append(',');
                first = false;
                builder.Append(Quote(pair.Key)).Append(':').Append(pair.Value == null ? "null" : Quote(pair.Value));
            }
            return builder.Append('}').ToString();
        }

        private static string Quote(string text)
        {
            return "'" + text.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
        }
    }

    public class MvxStringDictionaryParser
    {
        public IDictionary<string, string> Parse(string textToParse)
        {
            var result = new Dictionary<string, string>();
            var position = 0;
            Expect(textToParse, ref position, '{');
            SkipWhitespace(textToParse, ref position);
            if (textToParse[position] == '}')
                return result;
            while (true)
            {
                var key = ReadValue(textToParse, ref position);
                Expect(textToParse, ref position, ':');
                result[key] = ReadValue(textToParse, ref position);
                SkipWhitespace(textToParse, ref position);
                if (textToParse[position] == '}')
                    return result;
                Expect(textToParse, ref position, ',');
            }
        }

        private static string ReadValue(string text, ref int position)
        {
            SkipWhitespace(text, ref position);
            if (string.CompareOrdinal(text, position, "null", 0, 4) == 0)
            {
                position += 4;
                return null;
            }
            Expect(text, ref position, '\'');
            var builder = new StringBuilder();
            while (text[position] != '\'')
            {
                if (text[position] == '\\')
                    position++;
                builder.Append(text[position++]);
            }
            position++;
            return builder.ToString();
        }

        private static void Expect(string text, ref int position, char expected)
        {
            SkipWhitespace(text, ref position);
            if (position >= text.Length || text[position] != expected)
                throw new FormatException("Expected '" + expected + "' at " + position);
            position++;
        }

        private static void SkipWhitespace(string text, ref int position)
        {
            while (position < text.Length && char.IsWhiteSpace(text[position]))
                position++;
        }
    }
}
