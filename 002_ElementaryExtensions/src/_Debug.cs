/*
 * Routes trace output from library code to one shared trace generator, either as single messages
 * or as nested blocks. Each static print overload is grouped by message kind and may be guarded by
 * a boolean; it passes the calling assembly and the message or format arguments to that generator
 * and keeps no state of its own. An instance brackets a region instead. Its constructor enters a
 * block on the generator when the calling assembly is set for debug or carries the block-output
 * attribute, and disposing it leaves that block. Instances must be disposed, normally with a using
 * statement, because the finalizer throws for one that was not.
 */
using System;
using SCG = System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;


namespace ElementaryExtensions
{
    /// <summary>
    /// Provides easy access to tracing functionality.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This static class provides methods for emitting trace identifiable trace messages.
    /// </para>
    /// <para>
    /// <b>Instantiation:</b>
    /// </para>
    /// <para>
    /// Instances of this class are never required or provided.
    /// </para>
    /// </remarks>
    /// <threadsafety
    ///     static="true"
    ///     instance="false"
    /// />
    /// <example>
    /// The following example.<br/>
    /// <code>
    /// using ElementaryExtensions;
    ///
    /// class AnyClass
    /// {
    ///     public Foo Bar( string strArg )
    ///     {
    ///         using ( new ЄDebug(true, MethodBase.GetCurrentMethod()) )
    ///         {
    ///             ЄDebug.PrintInformationIf(strArg == null, "Current state must make creation of argument impossible!");
    ///             return new Foo(strArg);
    ///         }
    ///     }
    ///
    ///     public void Foo()
    ///     {
    ///         Bar("Bla");
    ///
    ///         ЄDebug.Print("Some trace message...");
    ///
    ///         // Only if Debug-mode
    ///         ЄDebug.Print("Condition could not be fulfilled...");
    ///
    ///         throw new FooException();
    ///
    ///         ЄDebug.PrintError("Couldn't fo this or that...");
    ///     }
    /// }
    /// </code>
    /// </example>
    public class ЄDebug : IDisposable
    {
        /// <summary>
        /// Block returned by the generator on entry and passed to LeaveBlock on dispose. It stays
        /// null when the condition was false or the assembly does not use block output, and then
        /// disposing leaves nothing.
        /// </summary>
        TraceBlock i_Block;
        /// <summary>
        /// True from the end of a successful constructor until Dispose, and checked by the
        /// finalizer. An instance whose constructor threw during its argument checks keeps the
        /// default false, so only fully built instances are held to the dispose rule.
        /// </summary>
        bool       i_bValidObject;

        /// <summary>
        /// The one generator shared by every print call and every instance. As a static field
        /// initializer it runs before the body of the static constructor below.
        /// </summary>
        static readonly TraceGenerator sr_Generator = new TraceGenerator( true );


        #region Operations

        /// <summary>
        /// Every method in this region carries Conditional("DEBUG"). Callers built without that
        /// symbol drop the call and do not evaluate its arguments, so a message argument must not
        /// carry side effects the program relies on.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Print()
        {
            // GetCallingAssembly returns the assembly of the code that called this method rather
            // than this library, so the generator receives the caller's assembly.
            sr_Generator.Print( Assembly.GetCallingAssembly() );
        }

        [Conditional("DEBUG")]
        public static void PrintIf( bool bCondition )
        {
            if( bCondition )
            {
                sr_Generator.Print( Assembly.GetCallingAssembly() );
            }
        }

        [Conditional("DEBUG")]
        public static void Print( string strMessage )
        {
            sr_Generator.Print( Assembly.GetCallingAssembly(), strMessage );
        }

        [Conditional("DEBUG")]
        public static void Print( string strMessageFmt, params object[] aobParams )
        {
            sr_Generator.Print( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
        }

        /// <summary>
        /// The condition comes first, as in the PrintIf overloads; when it is false nothing reaches
        /// the generator.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Print( bool bCondition, string strMessage )
        {
            if( bCondition )
            {
                sr_Generator.Print( Assembly.GetCallingAssembly(), strMessage );
            }
        }

        [Conditional("DEBUG")]
        public static void PrintIf( bool bCondition, string strMessageFmt, params object[] aobParams )
        {
            if( bCondition )
            {
                sr_Generator.Print( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
            }
        }

        /// <summary>
        /// The Information, Warning, Error and Operation groups repeat the same four shapes:
        /// message, format with parameters, and each of those behind a condition. They differ only
        /// in which generator method they call.
        /// </summary>
        [Conditional("DEBUG")]
        public static void PrintInformation( string strMessage )
        {
            sr_Generator.PrintInformation( Assembly.GetCallingAssembly(), strMessage );
        }

        [Conditional("DEBUG")]
        public static void PrintInformation( string strMessageFmt, params object[] aobParams )
        {
            sr_Generator.PrintInformation( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
        }

        [Conditional("DEBUG")]
        public static void PrintInformationIf( bool bCondition, string strMessage )
        {
            if( bCondition )
            {
                sr_Generator.PrintInformation( Assembly.GetCallingAssembly(), strMessage );
            }
        }

        [Conditional("DEBUG")]
        public static void PrintInformationIf( bool bCondition, string strMessageFmt, params object[] aobParams )
        {
            if( bCondition )
            {
                sr_Generator.PrintInformation( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
            }
        }

        [Conditional("DEBUG")]
        public static void PrintWarning( string strMessage )
        {
            sr_Generator.PrintWarning( Assembly.GetCallingAssembly(), strMessage );
        }

        [Conditional("DEBUG")]
        public static void PrintWarning( string strMessageFmt, params object[] aobParams )
        {
            sr_Generator.PrintWarning( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
        }

        [Conditional("DEBUG")]
        public static void PrintWarningIf( bool bCondition, string strMessage )
        {
            if( bCondition )
            {
                sr_Generator.PrintWarning( Assembly.GetCallingAssembly(), strMessage );
            }
        }

        [Conditional("DEBUG")]
        public static void PrintWarningIf( bool bCondition, string strMessageFmt, params object[] aobParams )
        {
            if( bCondition )
            {
                sr_Generator.PrintWarning( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
            }
        }

        [Conditional("DEBUG")]
        public static void PrintError( string strMessage )
        {
            sr_Generator.PrintError( Assembly.GetCallingAssembly(), strMessage );
        }

        [Conditional("DEBUG")]
        public static void PrintError( string strMessageFmt, params object[] aobParams )
        {
            sr_Generator.PrintError( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
        }

        [Conditional("DEBUG")]
        public static void PrintErrorIf( bool bCondition, string strMessage )
        {
            if( bCondition )
            {
                sr_Generator.PrintError( Assembly.GetCallingAssembly(), strMessage );
            }
        }

        [Conditional("DEBUG")]
        public static void PrintErrorIf( bool bCondition, string strMessageFmt, params object[] aobParams )
        {
            if( bCondition )
            {
                sr_Generator.PrintError( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
            }
        }

        [Conditional("DEBUG")]
        public static void PrintOperation( string strMessage )
        {
            sr_Generator.PrintOperation( Assembly.GetCallingAssembly(), strMessage );
        }

        [Conditional("DEBUG")]
        public static void PrintOperation( string strMessageFmt, params object[] aobParams )
        {
            sr_Generator.PrintOperation( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
        }

        [Conditional("DEBUG")]
        public static void PrintOperationIf( bool bCondition, string strMessage )
        {
            if( bCondition )
            {
                sr_Generator.PrintOperation( Assembly.GetCallingAssembly(), strMessage );
            }
        }

        [Conditional("DEBUG")]
        public static void PrintOperationIf( bool bCondition, string strMessageFmt, params object[] aobParams )
        {
            if( bCondition )
            {
                sr_Generator.PrintOperation( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
            }
        }

        /// <summary>
        /// These overloads fix the category to ЄTraceMessageCategory.Neutral; the ones further down
        /// take it from the caller.
        /// </summary>
        [Conditional("DEBUG")]
        public static void PrintMessage( string strMessage )
        {
            sr_Generator.PrintMessage( Assembly.GetCallingAssembly(), ЄTraceMessageCategory.Neutral, strMessage );
        }

        [Conditional("DEBUG")]
        public static void PrintMessage( string strMessageFmt, params object[] aobParams )
        {
            sr_Generator.PrintMessage( Assembly.GetCallingAssembly(), ЄTraceMessageCategory.Neutral, strMessageFmt, aobParams );
        }

        [Conditional("DEBUG")]
        public static void PrintMessageIf( bool bCondition, string strMessage )
        {
            if( bCondition )
            {
                sr_Generator.PrintMessage( Assembly.GetCallingAssembly(), ЄTraceMessageCategory.Neutral, strMessage );
            }
        }

        [Conditional("DEBUG")]
        public static void PrintMessageIf( bool bCondition, string strMessageFmt, params object[] aobParams )
        {
            if( bCondition )
            {
                sr_Generator.PrintMessage( Assembly.GetCallingAssembly(), ЄTraceMessageCategory.Neutral, strMessageFmt, aobParams );
            }
        }

        [Conditional("DEBUG")]
        public static void PrintMessage( ЄTraceMessageCategory category, string strMessage )
        {
            sr_Generator.PrintMessage( Assembly.GetCallingAssembly(), category, strMessage );
        }

        [Conditional("DEBUG")]
        public static void PrintMessage( ЄTraceMessageCategory category, string strMessageFmt, params object[] aobParams )
        {
            sr_Generator.PrintMessage( Assembly.GetCallingAssembly(), category, strMessageFmt, aobParams );
        }

        /// <summary>
        /// Here the category comes before the condition, so PrintMessageIf(category, x &gt; 0,
        /// "...") prints only when x is positive.
        /// </summary>
        [Conditional("DEBUG")]
        public static void PrintMessageIf( ЄTraceMessageCategory category, bool bCondition, string strMessage )
        {
            if( bCondition )
            {
                sr_Generator.PrintMessage( Assembly.GetCallingAssembly(), category, strMessage );
            }
        }

        [Conditional("DEBUG")]
        public static void PrintMessageIf( ЄTraceMessageCategory category, bool bCondition, string strMessageFmt, params object[] aobParams )
        {
            if( bCondition )
            {
                sr_Generator.PrintMessage( Assembly.GetCallingAssembly(), category, strMessageFmt, aobParams );
            }
        }


        #endregion

        #region cInit

        /// <summary>
        /// A null method is rejected before anything else, so no block is entered and the valid
        /// flag stays false.
        /// </summary>
        public ЄDebug(MethodBase function)
        {
            ЄArgCheck.VerifyNotNull( function );

            // The assembly that called this constructor decides whether a block is entered and is
            // passed to the generator along with it.
            Assembly assembly = Assembly.GetCallingAssembly();

            // An assembly that ЄAssembly reports as configured for debug gets a block even without
            // the attribute. Any other assembly gets one only if it carries
            // ЄDebugBlockOutputFlagAttribute.
            if( UseBlockOutputFeature( assembly ) )
            {
                i_Block = sr_Generator.EnterBlock( assembly, function );
            }

            // Set last, after every step that can throw.
            i_bValidObject = true;
        }

        /// <summary>
        /// With a false condition no block is entered and the calling assembly is not looked up.
        /// The instance is still marked valid, though, and must still be disposed.
        /// </summary>
        public ЄDebug(bool bCondition, MethodBase function)
        {
            ЄArgCheck.VerifyNotNull( function );

            if( bCondition )
            {
                Assembly assembly = Assembly.GetCallingAssembly();

                if( UseBlockOutputFeature( assembly ) )
                {
                    i_Block = sr_Generator.EnterBlock( assembly, function );
                }
            }

            i_bValidObject = true;
        }

        public ЄDebug(string strBlock)
        {
            ЄArgCheck.VerifyNotNull( strBlock );

            Assembly assembly = Assembly.GetCallingAssembly();

            if( UseBlockOutputFeature( assembly ) )
            {
                i_Block = sr_Generator.EnterBlock( assembly, strBlock );
            }

            i_bValidObject = true;
        }

        public ЄDebug(bool bCondition, string strBlock)
        {
            ЄArgCheck.VerifyNotNull( strBlock );

            if( bCondition )
            {
                Assembly assembly = Assembly.GetCallingAssembly();

                if( UseBlockOutputFeature( assembly ) )
                {
                    i_Block = sr_Generator.EnterBlock( assembly, strBlock );
                }
            }

            i_bValidObject = true;
        }

        /// <summary>
        /// Both the format string and the parameter array are checked for null before the condition
        /// is looked at, and they reach EnterBlock as given.
        /// </summary>
        public ЄDebug(bool bCondition, string strBlockFmt, params object[] aobParams)
        {
            ЄArgCheck.VerifyNotNulls( strBlockFmt, aobParams );

            if( bCondition )
            {
                Assembly assembly = Assembly.GetCallingAssembly();

                if( UseBlockOutputFeature( assembly ) )
                {
                    i_Block = sr_Generator.EnterBlock( assembly, strBlockFmt, aobParams );
                }
            }

            i_bValidObject = true;
        }


        #endregion

        #region cProperties

        /// <summary>
        /// Reports only the attribute on the calling assembly. An assembly that uses blocks only
        /// because it is configured for debug still reads false here.
        /// </summary>
        public static bool IsOutputFlagSet
        {
            get
            {
                return GetBlockOutputFlag( Assembly.GetCallingAssembly() );
            }
        }


        #endregion

        #region sCreation

        /// <summary>
        /// The runtime runs the static field initializers and then this body once, before the first
        /// use of the class.
        /// </summary>
        static ЄDebug()
        { // I'm needed! Do not remove!
            ЄLibrary.Access();
        }


        #endregion

        #region iIDisposable

        /// <summary>
        /// Explicit implementation, so it is reached through a using statement or a cast to
        /// IDisposable, not through an ЄDebug reference.
        /// </summary>
        void IDisposable.Dispose()
        {
            i_bValidObject = false;

            // After this call the finalizer no longer runs for this instance.
            GC.SuppressFinalize(this);

            // Only a block actually entered by the constructor is left, which keeps entries and
            // exits paired on the generator.
            if( i_Block != null )
            {
                sr_Generator.LeaveBlock( i_Block );
            }
        }


        #endregion

        #region iDestructor

        /// <summary>
        /// Runs only for instances whose Dispose was never called, including those whose
        /// constructor threw. Only the ones that finished construction still have the flag set and
        /// throw.
        /// </summary>
        ~ЄDebug()
        {
            if( i_bValidObject )
            {
                throw ЄInvOpExceptionCreation.ObjectMustBeDisposedSynchronously(this);
            }
        }


        #endregion

        #region pfBlockOutputFeature

        /// <summary>
        /// True when the assembly is marked with ЄDebugBlockOutputFlagAttribute.
        /// </summary>
        static bool GetBlockOutputFlag(Assembly assembly)
        {
            return assembly.IsDefined(typeof(ЄDebugBlockOutputFlagAttribute), false);
        }


        /// <summary>
        /// The debug configuration is checked first; the attribute lookup runs only when that check
        /// returns false.
        /// </summary>
        static bool UseBlockOutputFeature(Assembly assembly)
        {
            return ЄAssembly.IsConfiguredForDebug( assembly ) || GetBlockOutputFlag( assembly );
        }


        #endregion

    }
}
