/*
 * Builds InvalidOperationException instances, with messages taken from the RChecking resources or
 * built by string.Format, for callers to throw.
 */
using System;
using ElementaryExtensions.Properties;

namespace ElementaryExtensions
{
    public static class ЄInvOpExceptionCreation
    {
        static ЄInvOpExceptionCreation()
        { // I'm needed! Do not remove!
            ЄLibrary.Access();
        }

        public static InvalidOperationException Create(string strMessageFmt, params object[] aobParams)
        {
            return new InvalidOperationException( string.Format( strMessageFmt, aobParams ) );
        }

        public static InvalidOperationException CollectionIsEmpty()
        {
            return new InvalidOperationException( RChecking.msg_CollectionIsEmpty );
        }

        public static InvalidOperationException InvalidStaticOperation()
        {
            return new InvalidOperationException( RChecking.msg_InvalidStaticOperation );
        }

        public static InvalidOperationException ObjectMustBeDisposedSynchronously(object obj)
        {
            ЄArgCheck.VerifyNotNull( obj );

            // The resource message is used as a format string with the object's runtime type as
            // its single argument; a null object is rejected first.
            return Create( RChecking.msg_ObjectMustBeDisposedSynchronously, obj.GetType() );
        }
    }
}
