/*
 * Four message levels with implicit values 0 to 3, in declaration order.
 */
namespace XHelpers
{
    public enum XTraceMessageCategory
    {
        Neutral,
        Information,
        Warning,
        Error
    }
}
