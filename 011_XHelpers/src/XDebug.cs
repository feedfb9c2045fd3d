/*
 * Front end for debug tracing. An instance traces a block: its constructors create a BlockTracer
 * only when the calling assembly is configured for debug, which is decided at run time, and
 * disposal passes it on to BlockTracer.Dispose. The static print methods forward every call
 * unchanged to one shared Tracer. Because each one carries Conditional("DEBUG"), calls from code
 * compiled without DEBUG are dropped by the compiler, along with the evaluation of their
 * arguments.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace XHelpers
{

    [XSyncOnlyDisposable]
    public class XDebug: XDisposable
    {

        #region Static Fields

        /// <summary>
        /// A single tracer shared by every static print method in this class.
        /// </summary>
        internal static Tracer Tracer = new Tracer(true);

        #endregion

        #region Fields

        /// <summary>
        /// Stays null when the caller's assembly is not configured for debug, in which case the
        /// instance traces nothing.
        /// </summary>
        private BlockTracer _BlockTracer_;

        #endregion

        #region Constructors

        /// <summary>
        /// GetCallingAssembly yields the assembly of the method that invoked this constructor, so
        /// the debug decision follows the caller rather than this library.
        /// </summary>
        public XDebug(string blockName)
        {
            if (XAssembly.IsConfiguredForDebug(Assembly.GetCallingAssembly()))
                _BlockTracer_ = new BlockTracer(true, blockName);
            ValidateDisposable();
        }

        /// <summary>
        /// Same as the string form, except that the block name is given as a format string with its
        /// arguments.
        /// </summary>
        public XDebug(string blockNameFmt, params object[] parameters)
        {
            if (XAssembly.IsConfiguredForDebug(Assembly.GetCallingAssembly()))
                _BlockTracer_ = new BlockTracer(true, blockNameFmt, parameters);
            ValidateDisposable();
        }

        /// <summary>
        /// The block is identified by the given reflected method instead of by a name.
        /// </summary>
        public XDebug(MethodBase method)
        {
            if (XAssembly.IsConfiguredForDebug(Assembly.GetCallingAssembly()))
                _BlockTracer_ = new BlockTracer(true, method);
            ValidateDisposable();
        }

        #endregion

        #region Static Constructor

        static XDebug()
        {
            Library.Access();
        }

        #endregion

        #region Static AspectOriented Methods

        /// <summary>
        /// Each print overload passes its arguments straight to the Tracer method of the same name.
        /// The attribute removes calls only in callers compiled without DEBUG; the method itself
        /// stays compiled into this library.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Print(string message)
        {
            Tracer.Print(message);
        }

        /// <summary>
        /// Format variants pass the format string and its arguments on unformatted.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Print(string messageFmt, params object[] parameters)
        {
            Tracer.Print(messageFmt, parameters);
        }

        [Conditional("DEBUG")]
        public static void Print(object obj)
        {
            Tracer.Print(obj);
        }

        /// <summary>
        /// Category overloads take the category from the caller. The named shortcuts below call the
        /// matching named Tracer method instead.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Print(XTraceMessageCategory messageCategory, string message)
        {
            Tracer.Print(messageCategory, message);
        }

        [Conditional("DEBUG")]
        public static void Print(XTraceMessageCategory messageCategory, string messageFmt, params object[] parameters)
        {
            Tracer.Print(messageCategory, messageFmt, parameters);
        }

        [Conditional("DEBUG")]
        public static void PrintInformation(string message)
        {
            Tracer.PrintInformation(message);
        }

        [Conditional("DEBUG")]
        public static void PrintInformation(string messageFmt, params object[] parameters)
        {
            Tracer.PrintInformation(messageFmt, parameters);
        }

        [Conditional("DEBUG")]
        public static void PrintWarning(string message)
        {
            Tracer.PrintWarning(message);
        }

        [Conditional("DEBUG")]
        public static void PrintWarning(string messageFmt, params object[] parameters)
        {
            Tracer.PrintWarning(messageFmt, parameters);
        }

        [Conditional("DEBUG")]
        public static void PrintError(string message)
        {
            Tracer.PrintError(message);
        }

        [Conditional("DEBUG")]
        public static void PrintError(string messageFmt, params object[] parameters)
        {
            Tracer.PrintError(messageFmt, parameters);
        }

        /// <summary>
        /// Passes the exception object itself, not only its message.
        /// </summary>
        [Conditional("DEBUG")]
        public static void PrintError(Exception e)
        {
            Tracer.PrintError(e);
        }

        [Conditional("DEBUG")]
        public static void PrintOperation(string message)
        {
            Tracer.PrintOperation(message);
        }

        [Conditional("DEBUG")]
        public static void PrintOperation(string messageFmt, params object[] parameters)
        {
            Tracer.PrintOperation(messageFmt, parameters);
        }

        /// <summary>
        /// The flag is handed to Tracer.PrintOperation unchanged.
        /// </summary>
        [Conditional("DEBUG")]
        public static void PrintOperation(bool informationCategory, string message)
        {
            Tracer.PrintOperation(informationCategory, message);
        }

        [Conditional("DEBUG")]
        public static void PrintOperation(bool informationCategory, string messageFmt, params object[] parameters)
        {
            Tracer.PrintOperation(informationCategory, messageFmt, parameters);
        }

        /// <summary>
        /// The detailed variants send a caption and a separate details text, with the details
        /// optionally given as a format string and arguments.
        /// </summary>
        [Conditional("DEBUG")]
        public static void DetailedPrint(string caption, string details)
        {
            Tracer.DetailedPrint(caption, details);
        }

        [Conditional("DEBUG")]
        public static void DetailedPrint(string caption, string detailsFmt, params object[] parameters)
        {
            Tracer.DetailedPrint(caption, detailsFmt, parameters);
        }

        [Conditional("DEBUG")]
        public static void DetailedPrint(XTraceMessageCategory messageCategory, string caption, string details)
        {
            Tracer.DetailedPrint(messageCategory, caption, details);
        }

        [Conditional("DEBUG")]
        public static void DetailedPrint(XTraceMessageCategory messageCategory, string caption, string detailsFmt, params object[] parameters)
        {
            Tracer.DetailedPrint(messageCategory, caption, detailsFmt, parameters);
        }

        [Conditional("DEBUG")]
        public static void DetailedPrintInformation(string caption, string details)
        {
            Tracer.DetailedPrintInformation(caption, details);
        }

        [Conditional("DEBUG")]
        public static void DetailedPrintInformation(string caption, string detailsFmt, params object[] parameters)
        {
            Tracer.DetailedPrintInformation(caption, detailsFmt, parameters);
        }

        [Conditional("DEBUG")]
        public static void DetailedPrintWarning(string caption, string details)
        {
            Tracer.DetailedPrintWarning(caption, details);
        }

        [Conditional("DEBUG")]
        public static void DetailedPrintWarning(string caption, string detailsFmt, params object[] parameters)
        {
            Tracer.DetailedPrintWarning(caption, detailsFmt, parameters);
        }

        [Conditional("DEBUG")]
        public static void DetailedPrintError(string caption, string details)
        {
            Tracer.DetailedPrintError(caption, details);
        }

        [Conditional("DEBUG")]
        public static void DetailedPrintError(string caption, string detailsFmt, params object[] parameters)
        {
            Tracer.DetailedPrintError(caption, detailsFmt, parameters);
        }

        /// <summary>
        /// Takes a category and an exception alongside the caption; it is the only detailed
        /// overload that carries an exception.
        /// </summary>
        [Conditional("DEBUG")]
        public static void DetailedPrintError(XTraceMessageCategory messageCategory, string caption, Exception e)
        {
            Tracer.DetailedPrintError(messageCategory, caption, e);
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// Rejects non-synchronous disposal with an exception before touching the tracer. A
        /// synchronous dispose passes the tracer, which is null when tracing was off, to
        /// BlockTracer.Dispose.
        /// </summary>
        protected override void OnDispose(bool synchronous)
        {
            if (!synchronous)
                throw XInvOpExceptionCreation.ObjectMustBeDisposedSynchronously(this);
            BlockTracer.Dispose(_BlockTracer_);
        }

        #endregion
    }
}
