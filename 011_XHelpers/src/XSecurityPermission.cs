/*
 * Wraps code access security checks for the unrestricted SecurityPermission. DemandUnrestricted
 * throws SecurityException when the demand fails, and CheckUnrestricted turns that exception into
 * false. CreateExecutionPermissionSet builds a set that starts empty and grants only the right to
 * execute code.
 */
using System.Security;
using System.Security.Permissions;

namespace XHelpers
{
    public static class XSecurityPermission
    {

        public static bool CheckUnrestricted()
        {
            try
            {
                DemandUnrestricted();
            }
            catch (SecurityException)
            {
                return false;
            }
            return true;
        }

        public static void DemandUnrestricted()
        {
            new SecurityPermission(PermissionState.Unrestricted).Demand();
        }

        public static PermissionSet CreateExecutionPermissionSet()
        {
            PermissionSet result = new PermissionSet(PermissionState.None);
            result.AddPermission(new SecurityPermission(SecurityPermissionFlag.Execution));
            return result;
        }

        static XSecurityPermission()
        {
            Library.Access();
        }
    }
}
