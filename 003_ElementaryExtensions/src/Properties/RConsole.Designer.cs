namespace ElementaryExtensions.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class RConsole {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RConsole() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElementaryExtensions.Properties.RConsole", typeof(RConsole).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Boolean.
        /// </summary>
        internal static bool Boolean_ListBulletedByDefault {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("Boolean_ListBulletedByDefault", resourceCulture);
                return ((bool)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static System.ConsoleColor ConsoleColor_ArrowedCaption
        {
            get
            {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_ArrowedCaption", resourceCulture);
                return ((System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static System.ConsoleColor ConsoleColor_ArrowedCaptionDash
        {
            get
            {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_ArrowedCaptionDash", resourceCulture);
                return ((System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_CancelTermination {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_CancelTermination", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Comments {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Comments", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_DialogArrow {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_DialogArrow", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_DialogCancelItem {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_DialogCancelItem", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_DialogCaption {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_DialogCaption", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_DialogDash {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_DialogDash", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_DialogInput {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_DialogInput", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_DialogItem {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_DialogItem", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_DialogKey {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_DialogKey", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_DialogKey_Disabled {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_DialogKey_Disabled", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Error {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Error", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Exclamation {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Exclamation", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Expressive {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Expressive", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Faint {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Faint", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Feature {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Feature", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_HeaderFooter {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_HeaderFooter", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Important {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Important", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_InfoCaption {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_InfoCaption", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Information {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Information", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_InputArrow {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_InputArrow", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_InputBackground {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_InputBackground", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_InputCaption {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_InputCaption", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_InputForeground {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_InputForeground", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Intensive {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Intensive", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_ListItemBullet {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_ListItemBullet", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_ListItemCaption {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_ListItemCaption", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_ListItemDash {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_ListItemDash", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_ListItemPairLigament {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_ListItemPairLigament", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_ListItemValue {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_ListItemValue", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Normal {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Normal", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_NumberedListItem {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_NumberedListItem", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_NumberedListNumber {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_NumberedListNumber", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_NumberedListNumberTerminator {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_NumberedListNumberTerminator", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Operation {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Operation", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_ShallowHeaderFooter {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_ShallowHeaderFooter", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_ShallowSplitter {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_ShallowSplitter", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Splitter {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Splitter", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Success {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Success", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_TitleHeaderFooter {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_TitleHeaderFooter", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.ConsoleColor.
        /// </summary>
        internal static global::System.ConsoleColor ConsoleColor_Warning {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("ConsoleColor_Warning", resourceCulture);
                return ((global::System.ConsoleColor)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Press any key to continue....
        /// </summary>
        internal static string fmt_DialogCaption_PressKeyToContinue {
            get {
                return ResourceManager.GetString("fmt_DialogCaption_PressKeyToContinue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Press any key to continue ({0})....
        /// </summary>
        internal static string fmt_DialogCaption_PressKeyToContinue_2 {
            get {
                return ResourceManager.GetString("fmt_DialogCaption_PressKeyToContinue_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Press any key to exit the program....
        /// </summary>
        internal static string fmt_DialogCaption_PressKeyToExit {
            get {
                return ResourceManager.GetString("fmt_DialogCaption_PressKeyToExit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Press any key to exit the program ({0})....
        /// </summary>
        internal static string fmt_DialogCaption_PressKeyToExit_2 {
            get {
                return ResourceManager.GetString("fmt_DialogCaption_PressKeyToExit_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Press any key to return....
        /// </summary>
        internal static string fmt_DialogCaption_PressKeyToReturn {
            get {
                return ResourceManager.GetString("fmt_DialogCaption_PressKeyToReturn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Press any key to return ({0})....
        /// </summary>
        internal static string fmt_DialogCaption_PressKeyToReturn_2 {
            get {
                return ResourceManager.GetString("fmt_DialogCaption_PressKeyToReturn_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_BeepDuration {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("Int32_BeepDuration", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_BeepFrequency {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("Int32_BeepFrequency", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_CancelTerminationBeepDuration {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("Int32_CancelTerminationBeepDuration", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_CancelTerminationBeepFrequency {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("Int32_CancelTerminationBeepFrequency", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_HeaderFooterMarginFillWidth {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("Int32_HeaderFooterMarginFillWidth", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_InputIdlePollingMaxInterval {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("Int32_InputIdlePollingMaxInterval", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_InputIdlePollingMinInterval {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("Int32_InputIdlePollingMinInterval", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_StandardHeight {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("Int32_StandardHeight", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_StandardWidth {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("Int32_StandardWidth", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Int32.
        /// </summary>
        internal static global::System.Int32 Int32_WaitInputPause {
            get {
                object obj = global::ElementaryExtensions.Properties.RConsole.ResourceManager.GetObject("Int32_WaitInputPause", resourceCulture);
                return ((global::System.Int32)(obj));
            }
        }

        internal static string msg_BeepFrequencyDurationMustNotBeNegative
        {
            get
            {
                return ResourceManager.GetString("msg_BeepFrequencyDurationMustNotBeNegative", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancellation selected..
        /// </summary>
        internal static string msg_CancelTermination {
            get {
                return ResourceManager.GetString("msg_CancelTermination", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Incorrect input idle polling interval was specified (minInterval={0}, maxInterval={1})..
        /// </summary>
        internal static string msg_IncorrectInputIdlePollingInterval {
            get {
                return ResourceManager.GetString("msg_IncorrectInputIdlePollingInterval", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Too many items were passed to dialog with numbered list..
        /// </summary>
        internal static string msg_TooManyItemsForNumberedListDialog {
            get {
                return ResourceManager.GetString("msg_TooManyItemsForNumberedListDialog", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Refusal confirmation.
        /// </summary>
        internal static string str_DialogCaption_ConfirmRefusal
        {
            get
            {
                return ResourceManager.GetString("str_DialogCaption_ConfirmRefusal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string str_DialogItem_Cancel {
            get {
                return ResourceManager.GetString("str_DialogItem_Cancel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        internal static string str_DialogItem_No {
            get {
                return ResourceManager.GetString("str_DialogItem_No", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ok.
        /// </summary>
        internal static string str_DialogItem_Ok {
            get {
                return ResourceManager.GetString("str_DialogItem_Ok", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        internal static string str_DialogItem_Yes {
            get {
                return ResourceManager.GetString("str_DialogItem_Yes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Operation is in progress..
        /// </summary>
        internal static string str_OperationIsInProgress {
            get {
                return ResourceManager.GetString("str_OperationIsInProgress", resourceCulture);
            }
        }
    }
}
