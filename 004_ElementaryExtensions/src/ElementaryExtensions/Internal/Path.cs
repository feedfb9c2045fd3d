/*
 * Forwards the wildcard character set and UNC prefixing to PathHelpers without adding logic of its
 * own, after the static constructor has called Library.Access on first use of either member.
 */
using System.Runtime.CompilerServices;

namespace ElementaryExtensions.Internal
{
    internal class Path
    {
        private Path()
        {
        }
        static Path()
        {
            ElementaryExtensions.Internal.Library.Access();
        }

        public static char[] WildcardChars
        {
            get { char[] wildcardChars = (PathHelpers.WildcardChars); return wildcardChars; }
        }

        public static string AppendUNCPrefix(string strPathOrPattern)
        {
            string result = (PathHelpers.AppendUNCPrefix(strPathOrPattern));
            return result;
        }
    }
}
