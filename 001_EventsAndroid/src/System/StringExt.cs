/*
 * Upper-cases the first letter of a string and skips any leading non-letters, so "1abc" becomes
 * "1Abc". Null or empty input returns an empty string.
 */
namespace System
{
    public static class StringExt
    {
        public static string Capitalize(this string str)
        {
        	if (string.IsNullOrEmpty(str)) { return string.Empty; }
        	// A single character is upper-cased even when it is not a letter.
        	if (str.Length == 1) { return char.ToUpper(str[0]).ToString(); }
        	var chars = str.ToCharArray();
            for (var index = 0; index < chars.Length; index++) 
        	{
        		if (char.IsLetter(chars[index])) 
        		{
        			chars[index] = char.ToUpper(chars[index]);
        			break;
        		}
        	}
        	return new string(chars);
        }
    }
}
