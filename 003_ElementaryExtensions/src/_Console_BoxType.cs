/*
 * Three header/footer kinds; Normal comes first, so it is the default value.
 */
namespace ElementaryExtensions
{
    public static partial class ЄConsole
    {
        enum HeaderFooterType { Normal, Shallow, Title }
    }
}
