// ******************************************************************************************** //

namespace XHelpers
{
    internal class                 InternalSupport
    {
    }

    // ******************************************************************************************** //

    internal static class          Library
    {
        /// <summary>
        /// Has an empty body; any call to it first makes the runtime run the static constructor
        /// below.
        /// </summary>
        internal static void       Access() {}

        /// <summary>
        /// Runs at most once per application domain, so XHelpersLibrary.Initialize has run before
        /// any helper class that calls Access is used.
        /// </summary>
        static Library() { XHelpersLibrary.Initialize(); }
    }
}
