/*
 * Six key categories for input handling; Other comes first, so it is the default value.
 */
namespace ElementaryExtensions
{
    public static partial class ЄConsole
    {
        enum InputKey
        {
            Other, PrintableChar, Backspace, ClearInput, AcceptInput, CancelInput
        }
    }
}
