/*
 * Two strongly typed wrappers, RFatalError and RTrace, expose entries of the embedded resources
 * ElementaryExtensions.Properties.RFatalError and ElementaryExtensions.Properties.RTrace in this
 * assembly as static properties. Each class builds one ResourceManager on first access and caches
 * it in a static field. Every property then looks up an entry whose key is the property's own
 * name, passing the class's Culture value. String entries come back through GetString, while Int32
 * and Char entries come through GetObject and are unboxed to the declared type. The two classes
 * share no state, so setting Culture on one leaves lookups through the other unchanged.
 */
using System.Text;
using System.Security;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;

namespace ElementaryExtensions.Properties
{
    /// <summary>
    /// Its properties carry the texts, captions and numeric limits stored under the RFatalError
    /// resource. The class is internal, so only code in this assembly reads them, and the empty
    /// constructor matters little because every member is static.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class RFatalError
    {
        
        /// <summary>
        /// Null until the ResourceManager getter first runs; after that it holds the manager that
        /// every RFatalError lookup goes through.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null by default; a null culture makes each lookup fall back to the current thread's UI
        /// culture, so results can differ between threads until Culture is set.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal RFatalError()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the embedded resource's name exactly, otherwise later
                // lookups throw MissingManifestResourceException instead of returning values.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElementaryExtensions.Properties.RFatalError", typeof(RFatalError).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            // Setting Culture affects only lookups made afterwards; strings that callers already
            // read keep their old text.
            set
            {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// String properties return whatever GetString finds for the key, or null when no entry
        /// with that key exists for the culture or its fallbacks. The key is the property name
        /// spelled exactly, so renaming one side without the other makes the lookup return null.
        /// </summary>
        internal static string fmt_ConsoleMessageCaption
        {
            get
            {
                return ResourceManager.GetString("fmt_ConsoleMessageCaption", resourceCulture);
            }
        }
        
        internal static string fmt_DomainFriendlyName
        {
            get
            {
                return ResourceManager.GetString("fmt_DomainFriendlyName", resourceCulture);
            }
        }
        
        internal static string fmt_EntryAssembly
        {
            get
            {
                return ResourceManager.GetString("fmt_EntryAssembly", resourceCulture);
            }
        }
        
        internal static string fmt_ErrorCause
        {
            get
            {
                return ResourceManager.GetString("fmt_ErrorCause", resourceCulture);
            }
        }
        
        internal static string fmt_FatalErrorCaption
        {
            get
            {
                return ResourceManager.GetString("fmt_FatalErrorCaption", resourceCulture);
            }
        }
        
        internal static string fmt_FatalErrorCaptionEx
        {
            get
            {
                return ResourceManager.GetString("fmt_FatalErrorCaptionEx", resourceCulture);
            }
        }
        
        internal static string fmt_FatalErrorReport
        {
            get
            {
                return ResourceManager.GetString("fmt_FatalErrorReport", resourceCulture);
            }
        }
        
        internal static string fmt_ManagedThreadId
        {
            get
            {
                return ResourceManager.GetString("fmt_ManagedThreadId", resourceCulture);
            }
        }
        
        internal static string fmt_ProcessId
        {
            get
            {
                return ResourceManager.GetString("fmt_ProcessId", resourceCulture);
            }
        }
        
        internal static string fmt_ProcessMainModule
        {
            get
            {
                return ResourceManager.GetString("fmt_ProcessMainModule", resourceCulture);
            }
        }
        
        internal static string fmt_SourceAssembly
        {
            get
            {
                return ResourceManager.GetString("fmt_SourceAssembly", resourceCulture);
            }
        }
        
        internal static string fmt_TraceMessageCaption
        {
            get
            {
                return ResourceManager.GetString("fmt_TraceMessageCaption", resourceCulture);
            }
        }
        
        internal static int Int32_LockCaptureTimeout
        {
            get
            {
                // GetObject returns the boxed value stored in the resource and the cast unboxes
                // it. A missing entry comes back as null and throws NullReferenceException, and an
                // entry stored as any type other than Int32 throws InvalidCastException.
                object obj = ResourceManager.GetObject("Int32_LockCaptureTimeout", resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        /// Read the same way as Int32_LockCaptureTimeout, so the same exceptions apply; the number
        /// itself lives in the resource, not in code.
        /// </summary>
        internal static int Int32_MaxLengthForBriefErrorText
        {
            get
            {
                object obj = ResourceManager.GetObject("Int32_MaxLengthForBriefErrorText", resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        /// Message texts come straight from the resource, so changing a message means editing the
        /// resource entry, not this property.
        /// </summary>
        internal static string msg_AnyFurtherTraceIsBlocked
        {
            get
            {
                return ResourceManager.GetString("msg_AnyFurtherTraceIsBlocked", resourceCulture);
            }
        }
        
        internal static string msg_BreakdownCallbacksCanBeUsedOnlyInFollowingMode
        {
            get
            {
                return ResourceManager.GetString("msg_BreakdownCallbacksCanBeUsedOnlyInFollowingMode", resourceCulture);
            }
        }
        
        internal static string msg_ExceptionInRaiseCall
        {
            get
            {
                return ResourceManager.GetString("msg_ExceptionInRaiseCall", resourceCulture);
            }
        }
        
        internal static string msg_ExceptionObjectIsNotOfExceptionType
        {
            get
            {
                return ResourceManager.GetString("msg_ExceptionObjectIsNotOfExceptionType", resourceCulture);
            }
        }
        
        internal static string msg_FailFastMessage_FatalErrorIn
        {
            get
            {
                return ResourceManager.GetString("msg_FailFastMessage_FatalErrorIn", resourceCulture);
            }
        }
        
        internal static string msg_FullFunctionalModeRequiredForProceduralFatalError
        {
            get
            {
                return ResourceManager.GetString("msg_FullFunctionalModeRequiredForProceduralFatalError", resourceCulture);
            }
        }
        
        internal static string msg_FullTrustRequiredForProceduralFatalError
        {
            get
            {
                return ResourceManager.GetString("msg_FullTrustRequiredForProceduralFatalError", resourceCulture);
            }
        }
        
        internal static string msg_IncorrectParametersForRaiseCall
        {
            get
            {
                return ResourceManager.GetString("msg_IncorrectParametersForRaiseCall", resourceCulture);
            }
        }
        
        internal static string msg_ProceduralFatalErrorCanBeUsedOnlyInDefaultDomain
        {
            get
            {
                return ResourceManager.GetString("msg_ProceduralFatalErrorCanBeUsedOnlyInDefaultDomain", resourceCulture);
            }
        }
        
        internal static string msg_RecursionInRaiseCall
        {
            get
            {
                return ResourceManager.GetString("msg_RecursionInRaiseCall", resourceCulture);
            }
        }
        
        internal static string msg_TheProcessWillBeTerminated
        {
            get
            {
                return ResourceManager.GetString("msg_TheProcessWillBeTerminated", resourceCulture);
            }
        }
        
        internal static string msg_UnhandledExceptionHandlerCanBeUsedOnlyInFollowingMode
        {
            get
            {
                return ResourceManager.GetString("msg_UnhandledExceptionHandlerCanBeUsedOnlyInFollowingMode", resourceCulture);
            }
        }
        
        internal static string msg_WouldYouLikeToViewFullReport
        {
            get
            {
                return ResourceManager.GetString("msg_WouldYouLikeToViewFullReport", resourceCulture);
            }
        }
        
        internal static string msg_YouWillBePromptedForDebug
        {
            get
            {
                return ResourceManager.GetString("msg_YouWillBePromptedForDebug", resourceCulture);
            }
        }
        
        /// <summary>
        /// Every access performs a fresh lookup through the manager; nothing beyond the manager
        /// itself is cached in this class.
        /// </summary>
        internal static string str_CutoffTailForBriefErrorText
        {
            get
            {
                return ResourceManager.GetString("str_CutoffTailForBriefErrorText", resourceCulture);
            }
        }
        
        internal static string str_DefaultDomain
        {
            get
            {
                return ResourceManager.GetString("str_DefaultDomain", resourceCulture);
            }
        }
        
        internal static string str_EndOfFatalErrorReport
        {
            get
            {
                return ResourceManager.GetString("str_EndOfFatalErrorReport", resourceCulture);
            }
        }
        
        internal static string str_ErrorRaisedFrom
        {
            get
            {
                return ResourceManager.GetString("str_ErrorRaisedFrom", resourceCulture);
            }
        }
        
        internal static string str_ErrorStackTrace
        {
            get
            {
                return ResourceManager.GetString("str_ErrorStackTrace", resourceCulture);
            }
        }
        
        internal static string str_ExceptionChainTitle
        {
            get
            {
                return ResourceManager.GetString("str_ExceptionChainTitle", resourceCulture);
            }
        }
        
        internal static string str_LoadedAssemblies
        {
            get
            {
                return ResourceManager.GetString("str_LoadedAssemblies", resourceCulture);
            }
        }
        
        internal static string str_MainThread
        {
            get
            {
                return ResourceManager.GetString("str_MainThread", resourceCulture);
            }
        }
        
        internal static string str_NonDefaultDomain
        {
            get
            {
                return ResourceManager.GetString("str_NonDefaultDomain", resourceCulture);
            }
        }
        
        internal static string str_PreviousExceptionChainTitle
        {
            get
            {
                return ResourceManager.GetString("str_PreviousExceptionChainTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// New entries in the RFatalError resource stay unreachable by name until a property in
        /// this same pattern is added for them.
        /// </summary>
        internal static string str_SecondaryThread
        {
            get
            {
                return ResourceManager.GetString("str_SecondaryThread", resourceCulture);
            }
        }
    }
    
    /// <summary>
    /// Same generated layout as RFatalError but bound to the RTrace resource, with its own manager
    /// and culture fields, so the two classes are configured independently.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class RTrace
    {
        
        /// <summary>
        /// Cached separately from RFatalError's manager and created on the first ResourceManager
        /// access of this class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null unless Culture is set, in which case lookups use the current thread's UI culture,
        /// as in RFatalError.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal RTrace()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElementaryExtensions.Properties.RTrace", typeof(RTrace).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        internal static char Char_NeutralCategorySymbol
        {
            get
            {
                // The only Char entry: the cast unboxes to char, so the resource must store a
                // System.Char. A one-character string fails with InvalidCastException, and a
                // missing entry throws NullReferenceException.
                object obj = ResourceManager.GetObject("Char_NeutralCategorySymbol", resourceCulture);
                return ((char)(obj));
            }
        }
        
        /// <summary>
        /// The fmt_ texts are returned as stored; any placeholders in them are left for callers to
        /// fill in, because nothing here formats them.
        /// </summary>
        internal static string fmt_InBlock
        {
            get
            {
                return ResourceManager.GetString("fmt_InBlock", resourceCulture);
            }
        }
        
        internal static string fmt_InMethod
        {
            get
            {
                return ResourceManager.GetString("fmt_InMethod", resourceCulture);
            }
        }
        
        internal static string fmt_OutOfBlock
        {
            get
            {
                return ResourceManager.GetString("fmt_OutOfBlock", resourceCulture);
            }
        }
        
        internal static string fmt_OutOfMethod
        {
            get
            {
                return ResourceManager.GetString("fmt_OutOfMethod", resourceCulture);
            }
        }
        
        internal static string fmt_PrintOperation
        {
            get
            {
                return ResourceManager.GetString("fmt_PrintOperation", resourceCulture);
            }
        }
        
        internal static string fmt_TraceSourceDLL
        {
            get
            {
                return ResourceManager.GetString("fmt_TraceSourceDLL", resourceCulture);
            }
        }
        
        internal static string fmt_TraceSourcePID
        {
            get
            {
                return ResourceManager.GetString("fmt_TraceSourcePID", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the Char entry above, a missing key here yields null rather than an exception.
        /// </summary>
        internal static string msg_FullFunctionalModeRequiredForFlagUsage
        {
            get
            {
                return ResourceManager.GetString("msg_FullFunctionalModeRequiredForFlagUsage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Splitter strings are returned exactly as stored, including any whitespace, since
        /// GetString does not trim them.
        /// </summary>
        internal static string str_MessageSplitter
        {
            get
            {
                return ResourceManager.GetString("str_MessageSplitter", resourceCulture);
            }
        }
        
        internal static string str_TraceSourceSplitter
        {
            get
            {
                return ResourceManager.GetString("str_TraceSourceSplitter", resourceCulture);
            }
        }
    }
}
