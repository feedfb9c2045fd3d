// ******************************************************************************************** //

namespace XHelpers
{
    internal class                 InternalSupport
    {
    }
}
