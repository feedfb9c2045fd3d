/*
 * ЄStrictFunction holds one exception instance as its target. PrepareForStrictThrowing always
 * records the exception it is given. PrepareForStrictRethrowing records it only when
 * ЄException.IsStrict returns true. AlterInterceptedException calls ClearStrictFlag on any other
 * instance and returns true. For the recorded target it changes nothing and returns false.
 */
using System;
using System.Runtime.CompilerServices;

namespace ElementaryExtensions
{
    public class ЄStrictFunction
    {
        private Exception i_TargetException;

        public Exception PrepareForStrictThrowing(Exception e)
        {
            ЄArgCheck.VerifyNotNull(e);
            ЄException.SetStrictFlag(e);
            return i_TargetException = e;
        }

        public Exception PrepareForStrictRethrowing(Exception e)
        {
            ЄArgCheck.VerifyNotNull(e);
            if (ЄException.IsStrict(e))
            {
                ЄException.SetStrictFlag(e);
                i_TargetException = e;
            }
            return e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AlterInterceptedException(Exception e)
        {
            ЄArgCheck.VerifyNotNull(e);
            if (!ReferenceEquals(e, i_TargetException))
            {
                ЄException.ClearStrictFlag(e);
                return true;
            }
            else
                return false;
        }

        static ЄStrictFunction() { ЄLibrary.Access(); }
    }
}
