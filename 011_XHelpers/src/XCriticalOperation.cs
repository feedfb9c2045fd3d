/*
 * Runs a delegate and turns any exception it throws into a fatal error. Execute rejects a null
 * delegate, then passes whatever escapes the call to RaiseError, which reports it through
 * XFatalError.Raise with a fixed message and returns null.
 */
using System;

namespace XHelpers
{

    public static class XCriticalOperation
    {

        public static Exception RaiseError(Exception e)
        {
            XFatalError.Raise("Exception has occured during performing critical operation.", e);
            return null;
        }

        public static void Execute(Action operation)
        {
            XArgCheck.VerifyNotNull(operation);

            try
            {
                operation();
            }
            catch (Exception e)
            {
                RaiseError(e);
            }
        }

        static XCriticalOperation()
        {
            Library.Access();
        }
    }
}
