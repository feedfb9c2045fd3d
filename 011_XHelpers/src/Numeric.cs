/*
 * Formats an integral value as uppercase hexadecimal with the X format specifier, using width as
 * its minimum digit count, with an optional 0x prefix.
 */
namespace XHelpers
{

    internal static class Numeric
    {

        public static string ToHexString(object value, int width)
        {
            return ToHexString(value, width, false);
        }

        public static string ToHexString(object value, int width, bool withPrefix)
        {
            return string.Format("{0}{1:X" + XInt32.ToNormalString(width) + "}", withPrefix ? "0x" : "", value);
        }
    }
}
