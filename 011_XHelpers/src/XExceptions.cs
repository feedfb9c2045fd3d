using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace XHelpers
{
    /// <summary>
    /// Base of the exceptions that escape from a routine on purpose (not errors by themselves).
    /// </summary>
    public class XEscapeException : XException
    {
        static XEscapeException() { Library.Access(); }

        public XEscapeException(String message, Object associatedData) : base(message, associatedData) { }
        public XEscapeException(String message, Exception innerException, Object associatedData) : base(message, innerException, associatedData) { }
        public XEscapeException(Object associatedData) : base(associatedData) { }
        public XEscapeException(Exception innerException, Object associatedData) : base(innerException, associatedData) { }
    }

    /// <summary>
    /// Extension forms of <see cref="XException"/>'s methods.
    /// </summary>
    public static class XExceptionExtensions
    {
        /// <summary>
        /// Gets the full error message of the exception (<see cref="XException.GetErrorMessage(Exception)"/>).
        /// </summary>
        public static String GetErrorMessage(this Exception e)
        {
            return XException.GetErrorMessage(e);
        }
    }

    /// <summary>
    /// The application exits because of a failure, with <see cref="XProgram.FailureExitCode"/>.
    /// </summary>
    public class XAppFailedException : XAppExitException
    {
        static XAppFailedException() { Library.Access(); }

        public XAppFailedException(String message) : base(message, XProgram.FailureExitCode) { }
        public XAppFailedException(String message, Exception innerException) : base(message, innerException, XProgram.FailureExitCode) { }
    }

    /// <summary>
    /// The exception that is thrown when an operation has failed.
    /// </summary>
    public class XOperationFailedException : XException
    {
        static XOperationFailedException() { Library.Access(); }

        public XOperationFailedException(String message) : base(message) { }
        public XOperationFailedException(Exception innerException) : base(innerException.Message, innerException) { }
        public XOperationFailedException(String message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// The exception that is thrown when an XML configuration file is incorrect.
    /// </summary>
    public class XXmlConfigurationException : XException
    {
        static XXmlConfigurationException() { Library.Access(); }

        public XXmlConfigurationException(String message) : base(message) { }
        public XXmlConfigurationException(String message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// The exception that is thrown when a code branch that must never run has been reached.
    /// </summary>
    public class XDeadCodeBranchException : XException
    {
        static XDeadCodeBranchException() { Library.Access(); }

        public XDeadCodeBranchException() : base("Dead code branch has been reached (internal program error).") { }
    }

    /// <summary>
    /// Marks an <see cref="XDisposable"/> type whose instances must be disposed synchronously only
    /// (finalization of a live instance is an error).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class XSyncOnlyDisposableAttribute : Attribute
    {
    }

    /// <summary>
    /// Creates <see cref="InvalidOperationException"/> instances with common messages.
    /// </summary>
    public static class XInvOpExceptionCreation
    {
        static XInvOpExceptionCreation() { Library.Access(); }

        public static InvalidOperationException Create(String messageFmt, params Object[] parameters)
        {
            return new InvalidOperationException(String.Format(messageFmt, parameters));
        }

        public static InvalidOperationException ObjectMustBeDisposedSynchronously(Object obj)
        {
            XArgCheck.VerifyNotNull(obj);

            return Create("Object of type \"{0}\" must be disposed synchronously.", obj.GetType());
        }

        public static InvalidOperationException PropertyWasNotSpecified(String propertyName)
        {
            return Create("Property \"{0}\" was not specified.", propertyName);
        }
    }

    /// <summary>
    /// Creates <see cref="XOperationFailedException"/> instances with common messages.
    /// </summary>
    public static class XOpFailedExceptionCreation
    {
        static XOpFailedExceptionCreation() { Library.Access(); }

        public static XOperationFailedException Create(String messageFmt, params Object[] parameters)
        {
            return new XOperationFailedException(String.Format(messageFmt, parameters));
        }

        /// <summary>
        /// The Win32 function has failed; the last Win32 error is the inner exception.
        /// </summary>
        public static XOperationFailedException Win32FunctionFailed(String functionName)
        {
            return new XOperationFailedException(String.Format("Win32 function \"{0}\" has failed.", functionName),
                new Win32Exception(Marshal.GetLastWin32Error()));
        }
    }
}
