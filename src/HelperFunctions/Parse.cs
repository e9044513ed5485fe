/*
 * Parses text into enum T through Enum.TryParse, by member name or number and case-sensitive. On
 * failure it throws a plain Exception naming the text and the target type.
 */
using System;

namespace TalvoTro.HelperFunctions
{
    public class Parse
    {
        public static T Enum<T>(string text) where T : struct
        {
            if (System.Enum.TryParse<T>(text, out var result))
            {
                return result;
            }

            throw new Exception("Cannot parse \"" + text + "\" into " + typeof(T));
        }
    }
}
