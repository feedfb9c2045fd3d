/*
 * Carries a process exit code and an optional payload object through an exception by packing both
 * into an AppExitData instance, which is handed to the XEscapeException base as its associated
 * data. Each constructor overload creates a fresh AppExitData and fills only the parts it
 * receives. The two read-only properties unpack it again by casting the base value back.
 */
using System;

namespace XHelpers
{
    /// <summary>
    /// Plain holder for the two values; an omitted exit code stays 0 and an omitted payload stays
    /// null.
    /// </summary>
    class AppExitData
    {
        public Int32 ExitCode;
        public Object AssociatedData;

        /// <summary>
        /// Runs once, before the first use of the type, so Library.Access is called before any
        /// instance is created.
        /// </summary>
        static AppExitData() { Library.Access(); }

        public AppExitData() { }
        public AppExitData(Int32 exitCode) { ExitCode = exitCode; }
        public AppExitData(Object associatedData) { AssociatedData = associatedData; }
        public AppExitData(Int32 exitCode, Object associatedData) { ExitCode = exitCode; AssociatedData = associatedData; }
    }

    public class XAppExitException : XEscapeException
    {
        static XAppExitException() { Library.Access(); }

        /// <summary>
        /// The cast to String picks the base overload that takes a message, here null.
        /// </summary>
        public XAppExitException() : base((String)null, new AppExitData()) { }
        public XAppExitException(String message) : base(message, new AppExitData()) { }
        public XAppExitException(String message, Exception innerException) : base(message, innerException, new AppExitData()) { }
        public XAppExitException(String message, Int32 exitCode) : base(message, new AppExitData(exitCode)) { }
        public XAppExitException(String message, Exception innerException, Int32 exitCode) : base(message, innerException, new AppExitData(exitCode)) { }
        public XAppExitException(Int32 exitCode) : base(new AppExitData(exitCode)) { }
        public XAppExitException(Exception innerException) : base(innerException, new AppExitData()) { }
        public XAppExitException(Exception innerException, Int32 exitCode) : base(innerException, new AppExitData(exitCode)) { }

        public XAppExitException(Object associatedData) : base((String)null, new AppExitData(associatedData)) { }
        public XAppExitException(String message, Object associatedData) : base(message, new AppExitData(associatedData)) { }
        public XAppExitException(String message, Exception innerException, Object associatedData) : base(message, innerException, new AppExitData(associatedData)) { }
        public XAppExitException(String message, Int32 exitCode, Object associatedData) : base(message, new AppExitData(exitCode, associatedData)) { }
        public XAppExitException(String message, Exception innerException, Int32 exitCode, Object associatedData) : base(message, innerException, new AppExitData(exitCode, associatedData)) { }
        public XAppExitException(Int32 exitCode, Object associatedData) : base(new AppExitData(exitCode, associatedData)) { }
        public XAppExitException(Exception innerException, Object associatedData) : base(innerException, new AppExitData(associatedData)) { }
        public XAppExitException(Exception innerException, Int32 exitCode, Object associatedData) : base(innerException, new AppExitData(exitCode, associatedData)) { }

        /// <summary>
        /// The cast holds because every constructor here passes an AppExitData. An overload without
        /// an exit code reports 0, so new XAppExitException("x").ExitCode is 0.
        /// </summary>
        public Int32 ExitCode { get { return ((AppExitData)base.AssociatedData).ExitCode; } }
        /// <summary>
        /// Hides the base AssociatedData. Through this type it returns the payload; through a
        /// base-typed reference the wrapping AppExitData is returned instead.
        /// </summary>
        public Object AssociatedData { get { return ((AppExitData)base.AssociatedData).AssociatedData; } }
    }
}
