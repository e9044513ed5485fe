/*
 * Converts between register field values and text. ParseFunction turns text into numbers: a
 * decimal number picked out of free text, or an unsigned value read as hex or decimal.
 * FormatFunction renders an int as hex, decimal or zero-padded binary, sized from the bit length
 * of the field.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace TalvoTro
{
    public static class ParseFunction
    {
        public static double ExtractDouble(string text)
        {
            // Commas become dots, so "1,5 V" parses as 1.5 under the invariant culture.
            text = text.Replace(",", ".");
            // Only the first signed number in the text is used; text with no digits yields 0.
            var match = Regex.Match(text, "([-+]?[0-9]*\\.?[0-9]+)");
            if (!match.Success)
                return 0d;

            double result;
            double.TryParse(match.Groups[1].Value, NumberStyles.Any, CultureInfo.InvariantCulture, out result);
            return result;
        }

        public static uint Hex(string text)
        {
            return Convert.ToUInt32(text, 16);
        }

        public static uint Decimal(string text)
        {
            return Convert.ToUInt32(text, 10);
        }
    }

    public static class FormatFunction
    {
        public static string Hex(int value, int length)
        {
            // This is the hex digit count for a field of this many bits. For length 12, (12-1)/4+1
            // = 3, so 0xABC prints as "ABC". For length 13 the count is 4, giving "0ABC".
            var format = string.Format("X{0}", (length - 1) / 4 + 1);
            return value.ToString(format);
        }

        public static string Decimal(int value, int length)
        {
            return value.ToString();
        }

        public static string Binary(int value, int length)
        {
            var bits = Convert.ToString(value, 2);
            // Pads on the left to the field length: value 5 with length 8 gives "00000101".
            return new string('0', length - bits.Length) + bits;
        }

        public static string BinaryReverse(int value, int length)
        {
            var bits = Convert.ToString(value, 2);
            bits = new string('0', length - bits.Length) + bits;
            var chars = bits.ToCharArray();
            // Reversing puts bit 0 first: value 5 with length 8 gives "10100000".
            Array.Reverse(chars);
            return new string(chars);
        }
    }
}
