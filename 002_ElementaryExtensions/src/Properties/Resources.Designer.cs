// Strongly typed access to the string resources of ElementaryExtensions that had no designer
// (the same form as the generated designers of RFatalError and RTrace in Properties.cs).
namespace ElementaryExtensions.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class RApplication
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("ElementaryExtensions.Properties.RApplication", typeof(RApplication).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>Looks up a localized string similar to {0} (PID {1})</summary>
        internal static string fmt_ExeNameAndProcessId { get { return ResourceManager.GetString("fmt_ExeNameAndProcessId", Culture); } }

        /// <summary>Looks up a localized string similar to The application name is not available.</summary>
        internal static string msg_AppNameNotAvailable { get { return ResourceManager.GetString("msg_AppNameNotAvailable", Culture); } }

        /// <summary>Looks up a localized string similar to The name of the entry module is not available.</summary>
        internal static string msg_EntryModuleNameNotAvailable { get { return ResourceManager.GetString("msg_EntryModuleNameNotAvailable", Culture); } }

        /// <summary>Looks up a localized string similar to The entry point arguments are not available.</summary>
        internal static string msg_EntryPointArgsNotAvailable { get { return ResourceManager.GetString("msg_EntryPointArgsNotAvailable", Culture); } }

        /// <summary>Looks up a localized string similar to (unmanaged process module)</summary>
        internal static string str_ProcessUnmanagedModule { get { return ResourceManager.GetString("str_ProcessUnmanagedModule", Culture); } }

    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class RArgCheck
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("ElementaryExtensions.Properties.RArgCheck", typeof(RArgCheck).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>Looks up a localized string similar to Incorrect argument(s).</summary>
        internal static string msg_IncorrectArguments { get { return ResourceManager.GetString("msg_IncorrectArguments", Culture); } }

        /// <summary>Looks up a localized string similar to Type "{0}" is not an enumeration.</summary>
        internal static string msg_TypeIsNotEnumeration { get { return ResourceManager.GetString("msg_TypeIsNotEnumeration", Culture); } }

        /// <summary>Looks up a localized string similar to Type "{0}" is not an integral number type.</summary>
        internal static string msg_TypeIsNotIntegralNumber { get { return ResourceManager.GetString("msg_TypeIsNotIntegralNumber", Culture); } }

        /// <summary>Looks up a localized string similar to Type "{0}" is not an integral signed number type.</summary>
        internal static string msg_TypeIsNotIntegralSignedNumber { get { return ResourceManager.GetString("msg_TypeIsNotIntegralSignedNumber", Culture); } }

        /// <summary>Looks up a localized string similar to Type "{0}" is not an integral unsigned number type.</summary>
        internal static string msg_TypeIsNotIntegralUnsignedNumber { get { return ResourceManager.GetString("msg_TypeIsNotIntegralUnsignedNumber", Culture); } }

        /// <summary>Looks up a localized string similar to Type "{0}" is not a reference type.</summary>
        internal static string msg_TypeIsNotReferenceType { get { return ResourceManager.GetString("msg_TypeIsNotReferenceType", Culture); } }

        /// <summary>Looks up a localized string similar to Type "{0}" is not a standard value type.</summary>
        internal static string msg_TypeIsNotStdValue { get { return ResourceManager.GetString("msg_TypeIsNotStdValue", Culture); } }

        /// <summary>Looks up a localized string similar to Type "{0}" is not a value type.</summary>
        internal static string msg_TypeIsNotValueType { get { return ResourceManager.GetString("msg_TypeIsNotValueType", Culture); } }

        /// <summary>Looks up a localized string similar to Argument(s) must not be zero.</summary>
        internal static string msg_ZeroArguments { get { return ResourceManager.GetString("msg_ZeroArguments", Culture); } }

    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class RChecking
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("ElementaryExtensions.Properties.RChecking", typeof(RChecking).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>Looks up a localized string similar to The collection is empty.</summary>
        internal static string msg_CollectionIsEmpty { get { return ResourceManager.GetString("msg_CollectionIsEmpty", Culture); } }

        /// <summary>Looks up a localized string similar to The static operation is not valid in the current state.</summary>
        internal static string msg_InvalidStaticOperation { get { return ResourceManager.GetString("msg_InvalidStaticOperation", Culture); } }

        /// <summary>Looks up a localized string similar to Object of type "{0}" must be disposed synchronously.</summary>
        internal static string msg_ObjectMustBeDisposedSynchronously { get { return ResourceManager.GetString("msg_ObjectMustBeDisposedSynchronously", Culture); } }

    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class REnum
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("ElementaryExtensions.Properties.REnum", typeof(REnum).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>Looks up a localized string similar to Duplicate enumeration value: "{0}".</summary>
        internal static string msg_DuplicateValue { get { return ResourceManager.GetString("msg_DuplicateValue", Culture); } }

        /// <summary>Looks up a localized string similar to Enumeration value string is empty.</summary>
        internal static string msg_EmptySource { get { return ResourceManager.GetString("msg_EmptySource", Culture); } }

        /// <summary>Looks up a localized string similar to Flags attribute is required for multiple enumeration values.</summary>
        internal static string msg_FlagsAttributeRequiredForMultipleValues { get { return ResourceManager.GetString("msg_FlagsAttributeRequiredForMultipleValues", Culture); } }

        /// <summary>Looks up a localized string similar to A sole value was expected for the enumeration.</summary>
        internal static string msg_SoleValueExpected { get { return ResourceManager.GetString("msg_SoleValueExpected", Culture); } }

        /// <summary>Looks up a localized string similar to Value '{0}' is not defined in {1}.</summary>
        internal static string msg_UndefinedValue { get { return ResourceManager.GetString("msg_UndefinedValue", Culture); } }

    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class RFatalErrorCause
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("ElementaryExtensions.Properties.RFatalErrorCause", typeof(RFatalErrorCause).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>Looks up a localized string similar to Debug assertion failure.</summary>
        internal static string msg_DebugAssertionFailure { get { return ResourceManager.GetString("msg_DebugAssertionFailure", Culture); } }

        /// <summary>Looks up a localized string similar to Unhandled exception.</summary>
        internal static string msg_UnhandledException { get { return ResourceManager.GetString("msg_UnhandledException", Culture); } }

        /// <summary>Looks up a localized string similar to Unhandled exception in the main thread.</summary>
        internal static string msg_UnhandledExceptionInMainThread { get { return ResourceManager.GetString("msg_UnhandledExceptionInMainThread", Culture); } }

        /// <summary>Looks up a localized string similar to Unhandled exception in a secondary thread.</summary>
        internal static string msg_UnhandledExceptionInSecondaryThread { get { return ResourceManager.GetString("msg_UnhandledExceptionInSecondaryThread", Culture); } }

        /// <summary>Looks up a localized string similar to Implicit exception in an unbreakable region.</summary>
        internal static string msg_ImplicitExceptionInUnbreakableRegion { get { return ResourceManager.GetString("msg_ImplicitExceptionInUnbreakableRegion", Culture); } }

    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class RHexParser
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("ElementaryExtensions.Properties.RHexParser", typeof(RHexParser).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>Looks up a localized string similar to Full string length is required for the hexadecimal number.</summary>
        internal static string msg_FullLengthRequired { get { return ResourceManager.GetString("msg_FullLengthRequired", Culture); } }

        /// <summary>Looks up a localized string similar to Hexadecimal parse is supported only for the following types: "{0}", "{1}", "{2}", "{3}", "{4}".</summary>
        internal static string msg_GenericTypeMustBeOneOf { get { return ResourceManager.GetString("msg_GenericTypeMustBeOneOf", Culture); } }

        /// <summary>Looks up a localized string similar to Hexadecimal prefix is not allowed.</summary>
        internal static string msg_HexPrefixNotAllowed { get { return ResourceManager.GetString("msg_HexPrefixNotAllowed", Culture); } }

        /// <summary>Looks up a localized string similar to Hexadecimal prefix is required.</summary>
        internal static string msg_HexPrefixRequired { get { return ResourceManager.GetString("msg_HexPrefixRequired", Culture); } }

        /// <summary>Looks up a localized string similar to Regular string length (a power of two) is required for the hexadecimal number.</summary>
        internal static string msg_RegularLengthRequired { get { return ResourceManager.GetString("msg_RegularLengthRequired", Culture); } }

        /// <summary>Looks up a localized string similar to Value string is empty.</summary>
        internal static string msg_ValueIsEmpty { get { return ResourceManager.GetString("msg_ValueIsEmpty", Culture); } }

    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class RValueParser
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("ElementaryExtensions.Properties.RValueParser", typeof(RValueParser).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>Looks up a localized string similar to Value string is empty.</summary>
        internal static string msg_EmptySource { get { return ResourceManager.GetString("msg_EmptySource", Culture); } }

    }

}
