/*
 * Holds the tunable settings of the console helpers in one mutable, cloneable object: colours,
 * decorator characters, format strings, sizes, beep values and key/input options. The constructor
 * fills most fields from the RConsole resources and a few from literal characters and strings. It
 * leaves WideDecoratorMaxWidth and KeyToStringCallback null and HandleCancelEvent false. Callers
 * can copy an instance with Clone, change fields, and then call Verify, which checks a subset of
 * the fields in a fixed order and throws ЄIncorrectSettingsException for the first problem it
 * detects. Nothing here applies the settings; the class only stores and checks them.
 */
using System;



namespace ElementaryExtensions
{
    public static partial class ЄConsole
    {
        /// <summary>
        /// Every setting is a public field, so any value can be changed at any time without checks;
        /// consistency is tested only when Verify is called.
        /// </summary>
        public class RuntimeParameters : ЄIRuntimeParameters, ICloneable
        {
            /// <summary>
            /// Colour settings are nullable, so each may hold no colour at all; the constructor
            /// assigns resource values, and Verify inspects none of them.
            /// </summary>
            public Nullable<ConsoleColor> NormalColor;
            public Nullable<ConsoleColor> IntensiveColor;
            public Nullable<ConsoleColor> FaintColor;
            public Nullable<ConsoleColor> ExpressiveColor;
            public Nullable<ConsoleColor> ImportantColor;
            public Nullable<ConsoleColor> ExclamationColor;
            public Nullable<ConsoleColor> InformationColor;
            public Nullable<ConsoleColor> WarningColor;
            public Nullable<ConsoleColor> ErrorColor;
            public Nullable<ConsoleColor> SuccessColor;
            public Nullable<ConsoleColor> OperationColor;
            public Nullable<ConsoleColor> FeatureColor;
            public Nullable<ConsoleColor> CommentsColor;
            public string Caption_OperationIsInProgress;
            /// <summary>
            /// Composite format strings with a single {0} slot: with the defaults, "Saving" becomes
            /// "* Saving ..." and the key name "Enter" becomes "&lt;Enter&gt;". This field and
            /// KeyBracketsFormatString are the only strings Verify requires to be non-null.
            /// </summary>
            public string OperationFormatString;
            public string FeatureFormatString;
            public string KeyBracketsFormatString;
            public string CommentsPrefix;
            public char DashChar;
            public char LeftPointerChar;
            public char RightPointerChar;
            public char PasswordChar;
            public char KeyModifierConcatenatorChar;
            /// <summary>
            /// Verify requires standard width and height both to be above zero; zero or a negative
            /// value makes it throw.
            /// </summary>
            public int StandardWidth;
            public int StandardHeight;
            /// <summary>
            /// Verify checks beep frequency and duration together through ЄBeeper.CheckSoundValues,
            /// and checks the matching CancelTermination pair the same way.
            /// </summary>
            public int BeepFrequency;
            public int BeepDuration;
            /// <summary>
            /// Starts as ЄGenValues.SmallJobDuration and must pass
            /// ЄConsole.VerifyInputIdlePollingInterval, whose ArgumentOutOfRangeException Verify
            /// rewraps.
            /// </summary>
            public int InputIdlePollingDefaultInterval;
            /// <summary>
            /// The constructor never sets this, so it starts null; Verify accepts null but
            /// otherwise demands a value above zero, e.g. 0 or -5 fail while 1 passes.
            /// </summary>
            public Nullable<int> WideDecoratorMaxWidth;
            /// <summary>
            /// Verify rejects this value if the IgnoreGlobals bit is set, and applies the same rule
            /// to InputOptions; the constructor starts both at Default.
            /// </summary>
            public ЄConsoleKeyAcceptanceOptions KeyAcceptanceOptions;
            /// <summary>
            /// Not assigned in the constructor, so a new instance has no callback until one is
            /// stored here; Clone copies the reference rather than creating a new object.
            /// </summary>
            public ЄConsoleKeyToStringCallback KeyToStringCallback;
            public Nullable<ConsoleColor> ListItemCaptionColor;
            public Nullable<ConsoleColor> ListItemValueColor;
            public Nullable<ConsoleColor> ListItemBulletColor;
            public Nullable<ConsoleColor> ListItemPairLigamentColor;
            public Nullable<ConsoleColor> ListItemDashColor;
            public char ListItemBulletChar;
            public char ListItemDashChar;
            /// <summary>
            /// Defaults to a colon and one space (": "); the string type lets it hold more than one
            /// character, unlike the char decorators around it.
            /// </summary>
            public string ListItemPairLigament;
            public bool ListBulletedByDefault;
            public Nullable<ConsoleColor> NumberedListNumberColor;
            public Nullable<ConsoleColor> NumberedListNumberTerminatorColor;
            public Nullable<ConsoleColor> NumberedListItemColor;
            public char NumberedListNumberTerminatorChar;
            public Nullable<ConsoleColor> ArrowedCaptionColor;
            public Nullable<ConsoleColor> ArrowedCaptionArrowColor;
            public char ArrowedCaptionDashChar;
            public char ArrowedCaptionPointerChar;
            public Nullable<ConsoleColor> InputCaptionColor;
            public Nullable<ConsoleColor> InputArrowColor;
            public Nullable<ConsoleColor> InputForegroundColor;
            public Nullable<ConsoleColor> InputBackgroundColor;
            public char InputArrowDashChar;
            public char InputArrowPointerChar;
            public ЄConsoleInputOptions InputOptions;
            public Nullable<ConsoleColor> InfoCaptionColor;
            public char InfoCaptionUnderlineChar;
            public Nullable<ConsoleColor> DialogCaptionColor;
            public Nullable<ConsoleColor> DialogDashColor;
            public Nullable<ConsoleColor> DialogKeyColor;
            public Nullable<ConsoleColor> DialogKeyDisabledColor;
            public Nullable<ConsoleColor> DialogItemColor;
            public Nullable<ConsoleColor> DialogCancelItemColor;
            public Nullable<ConsoleColor> DialogInputColor;
            public Nullable<ConsoleColor> DialogArrowColor;
            public string DialogCaption_ConfirmRefusal;
            public string DialogEllipsisFmt_PressKeyTo;
            public string DialogCaptionFmt_PressKeyToContinue;
            public string DialogCaptionFmt_PressKeyToContinue_2;
            public string DialogCaptionFmt_PressKeyToReturn;
            public string DialogCaptionFmt_PressKeyToReturn_2;
            public string DialogCaptionFmt_PressKeyToExit;
            public string DialogCaptionFmt_PressKeyToExit_2;
            public string DialogItem_Ok;
            public string DialogItem_Cancel;
            public string DialogItem_Yes;
            public string DialogItem_No;
            public char DialogCaptionUnderlineChar;
            public char DialogArrowDashChar;
            public char DialogArrowPointerChar;
            public ЄConsoleKeyAcceptanceOptions DialogKeyAcceptanceOptions;
            public Nullable<ConsoleColor> HeaderFooterColor;
            public Nullable<ConsoleColor> TitleHeaderFooterColor;
            public Nullable<ConsoleColor> ShallowHeaderFooterColor;
            public char HeaderFooterChar;
            public char TitleHeaderFooterChar;
            public char ShallowHeaderFooterChar;
            public int HeaderFooterMarginFillWidth;
            public Nullable<ConsoleColor> SplitterColor;
            public Nullable<ConsoleColor> ShallowSplitterColor;
            public char SplitterChar;
            public char DoubleSplitterChar;
            public char ShallowSplitterChar;
            public char ShallowDoubleSplitterChar;
            public string CancelTerminationMessage;
            public Nullable<ConsoleColor> CancelTerminationColor;
            public int CancelTerminationBeepFrequency;
            public int CancelTerminationBeepDuration;
            /// <summary>
            /// The DefaultValue attribute is only metadata for designers and serializers; the field
            /// is false because the constructor never assigns it and bool fields default to false.
            /// </summary>
            [System.ComponentModel.DefaultValue(false)]
            public bool HandleCancelEvent;



            /// <summary>
            /// MemberwiseClone copies each field's value: reference fields such as the strings and
            /// the callback point to the same objects as the original, while reassigning any field
            /// on the copy leaves the original untouched. The result is typed object because of
            /// ICloneable, so callers cast it back to RuntimeParameters.
            /// </summary>
            public object Clone()
            {
                return this.MemberwiseClone();
            }

            /// <summary>
            /// Defaults are grouped by feature region: colours, captions, sizes and beep values
            /// come from the RConsole resources, while most decorator characters and a few format
            /// strings are literals here. Fields not assigned below keep their CLR defaults.
            /// </summary>
            public RuntimeParameters()
            {
                #region General behavior

                NormalColor = Properties.RConsole.ConsoleColor_Normal;
                IntensiveColor = Properties.RConsole.ConsoleColor_Intensive;
                FaintColor = Properties.RConsole.ConsoleColor_Faint;
                ExpressiveColor = Properties.RConsole.ConsoleColor_Expressive;
                ImportantColor = Properties.RConsole.ConsoleColor_Important;
                ExclamationColor = Properties.RConsole.ConsoleColor_Exclamation;
                InformationColor = Properties.RConsole.ConsoleColor_Information;
                WarningColor = Properties.RConsole.ConsoleColor_Warning;
                ErrorColor = Properties.RConsole.ConsoleColor_Error;
                SuccessColor = Properties.RConsole.ConsoleColor_Success;
                OperationColor = Properties.RConsole.ConsoleColor_Operation;
                FeatureColor = Properties.RConsole.ConsoleColor_Feature;
                CommentsColor = Properties.RConsole.ConsoleColor_Comments;
                Caption_OperationIsInProgress = Properties.RConsole.str_OperationIsInProgress;
                OperationFormatString = "* {0} ...";
                // Builds the format in two stages: String.Format("{0} {1} {0}", "■■■", "{0}")
                // yields "■■■ {0} ■■■". The inserted "{0}" survives as a placeholder for a later
                // format call, so "Beta" then becomes "■■■ Beta ■■■".
                FeatureFormatString = String.Format("{0} {1} {0}", new String('■', 3), "{0}");
                KeyBracketsFormatString = "<{0}>";
                CommentsPrefix = "## ";
                DashChar = '─';
                LeftPointerChar = '◄';
                RightPointerChar = '►';
                PasswordChar = '■';
                KeyModifierConcatenatorChar = '+';
                StandardWidth = Properties.RConsole.Int32_StandardWidth;
                StandardHeight = Properties.RConsole.Int32_StandardHeight;
                BeepFrequency = Properties.RConsole.Int32_BeepFrequency;
                BeepDuration = Properties.RConsole.Int32_BeepDuration;
                InputIdlePollingDefaultInterval = ЄGenValues.SmallJobDuration;
                KeyAcceptanceOptions = ЄConsoleKeyAcceptanceOptions.Default;

                #endregion
                #region List items

                ListItemCaptionColor = Properties.RConsole.ConsoleColor_ListItemCaption;
                ListItemValueColor = Properties.RConsole.ConsoleColor_ListItemValue;
                ListItemBulletColor = Properties.RConsole.ConsoleColor_ListItemBullet;
                ListItemPairLigamentColor = Properties.RConsole.ConsoleColor_ListItemPairLigament;
                ListItemDashColor = Properties.RConsole.ConsoleColor_ListItemDash;
                ListItemPairLigament = ": ";
                ListItemDashChar = '─';
                ListItemBulletChar = '♦';
                ListBulletedByDefault = Properties.RConsole.Boolean_ListBulletedByDefault;

                #endregion
                #region Numbered lists

                NumberedListNumberColor = Properties.RConsole.ConsoleColor_NumberedListNumber;
                NumberedListNumberTerminatorColor = Properties.RConsole.ConsoleColor_NumberedListNumberTerminator;
                NumberedListItemColor = Properties.RConsole.ConsoleColor_NumberedListItem;
                NumberedListNumberTerminatorChar = ')';

                #endregion
                #region Arrowed captions

                ArrowedCaptionColor = Properties.RConsole.ConsoleColor_ArrowedCaption;
                ArrowedCaptionArrowColor = Properties.RConsole.ConsoleColor_ArrowedCaptionDash;
                ArrowedCaptionDashChar = '─';
                ArrowedCaptionPointerChar = '►';

                #endregion
                #region User input boxes

                InputCaptionColor = Properties.RConsole.ConsoleColor_InputCaption;
                InputForegroundColor = Properties.RConsole.ConsoleColor_InputForeground;
                InputBackgroundColor = Properties.RConsole.ConsoleColor_InputBackground;
                InputArrowColor = Properties.RConsole.ConsoleColor_InputArrow;
                InputArrowDashChar = '═';
                InputArrowPointerChar = '►';
                InputOptions = ЄConsoleInputOptions.Default;

                #endregion
                #region Info callout boxes

                InfoCaptionColor = Properties.RConsole.ConsoleColor_InfoCaption;
                InfoCaptionUnderlineChar = '▬';

                #endregion
                #region Dialog boxes

                DialogCaptionColor = Properties.RConsole.ConsoleColor_DialogCaption;
                DialogDashColor = Properties.RConsole.ConsoleColor_DialogDash;
                DialogKeyColor = Properties.RConsole.ConsoleColor_DialogKey;
                DialogKeyDisabledColor = Properties.RConsole.ConsoleColor_DialogKey_Disabled;
                DialogItemColor = Properties.RConsole.ConsoleColor_DialogItem;
                DialogCancelItemColor = Properties.RConsole.ConsoleColor_DialogCancelItem;
                DialogInputColor = Properties.RConsole.ConsoleColor_DialogInput;
                DialogArrowColor = Properties.RConsole.ConsoleColor_DialogArrow;
                DialogCaption_ConfirmRefusal = Properties.RConsole.str_DialogCaption_ConfirmRefusal;
                // Adding a char to a string concatenates them, so this becomes "► {0} . . . " with
                // one format slot.
                DialogEllipsisFmt_PressKeyTo = '►' + " {0} . . . ";
                DialogCaptionFmt_PressKeyToContinue = Properties.RConsole.fmt_DialogCaption_PressKeyToContinue;
                DialogCaptionFmt_PressKeyToContinue_2 = Properties.RConsole.fmt_DialogCaption_PressKeyToContinue_2;
                DialogCaptionFmt_PressKeyToReturn = Properties.RConsole.fmt_DialogCaption_PressKeyToReturn;
                DialogCaptionFmt_PressKeyToReturn_2 = Properties.RConsole.fmt_DialogCaption_PressKeyToReturn_2;
                DialogCaptionFmt_PressKeyToExit = Properties.RConsole.fmt_DialogCaption_PressKeyToExit;
                DialogCaptionFmt_PressKeyToExit_2 = Properties.RConsole.fmt_DialogCaption_PressKeyToExit_2;
                DialogItem_Ok = Properties.RConsole.str_DialogItem_Ok;
                DialogItem_Cancel = Properties.RConsole.str_DialogItem_Cancel;
                DialogItem_Yes = Properties.RConsole.str_DialogItem_Yes;
                DialogItem_No = Properties.RConsole.str_DialogItem_No;
                DialogArrowDashChar = '─';
                DialogArrowPointerChar = '►';
                DialogCaptionUnderlineChar = '▀';
                // Dialogs keep their own key acceptance options, starting from the same Default as
                // KeyAcceptanceOptions, so the two can be changed independently.
                DialogKeyAcceptanceOptions = ЄConsoleKeyAcceptanceOptions.Default;

                #endregion
                #region Header and footers

                HeaderFooterColor = Properties.RConsole.ConsoleColor_HeaderFooter;
                ShallowHeaderFooterColor = Properties.RConsole.ConsoleColor_ShallowHeaderFooter;
                TitleHeaderFooterColor = Properties.RConsole.ConsoleColor_TitleHeaderFooter;
                HeaderFooterChar = '▒';
                ShallowHeaderFooterChar = '═';
                TitleHeaderFooterChar = '▒';
                HeaderFooterMarginFillWidth = Properties.RConsole.Int32_HeaderFooterMarginFillWidth;

                #endregion
                #region Splitters

                SplitterColor = Properties.RConsole.ConsoleColor_Splitter;
                ShallowSplitterColor = Properties.RConsole.ConsoleColor_ShallowSplitter;
                SplitterChar = '─';
                DoubleSplitterChar = '═';
                ShallowSplitterChar = '-';
                ShallowDoubleSplitterChar = '=';

                #endregion
                #region Cancel termination event

                CancelTerminationMessage = Properties.RConsole.msg_CancelTermination;
                CancelTerminationColor = Properties.RConsole.ConsoleColor_CancelTermination;
                CancelTerminationBeepFrequency = Properties.RConsole.Int32_CancelTerminationBeepFrequency;
                CancelTerminationBeepDuration = Properties.RConsole.Int32_CancelTerminationBeepDuration;

                #endregion
            }

            /// <summary>
            /// Checks the settings in four stages: required strings, then sizes and option flags,
            /// then beep values, then the polling interval. It stops at the first failure it finds
            /// and reports it as ЄIncorrectSettingsException. It changes no field, and it does not
            /// check colours, characters or most strings.
            /// </summary>
            public void Verify()
            {
                #region Strings

                // The null test throws a NullReferenceException only to catch it at once and
                // rethrow its message inside ЄIncorrectSettingsException, so callers see one
                // exception type.
                try
                {
                    if (OperationFormatString == null || KeyBracketsFormatString == null)
                        throw new NullReferenceException();
                }
                catch (NullReferenceException e)
                { throw new ЄIncorrectSettingsException(e.Message); }

                #endregion
                #region Widths and heights

                // Passes only when neither option value has the IgnoreGlobals bit, both dimensions
                // are above zero, and WideDecoratorMaxWidth is null or positive. Any failure
                // reaches the else branch, which throws with no message; for example StandardWidth
                // 80 with StandardHeight 0 throws.
                if (0 == (KeyAcceptanceOptions & ЄConsoleKeyAcceptanceOptions.IgnoreGlobals) &&
                    0 == (InputOptions & ЄConsoleInputOptions.IgnoreGlobals) &&
                    StandardWidth > 0 &&
                    StandardHeight > 0 &&
                    (WideDecoratorMaxWidth == null || WideDecoratorMaxWidth.Value > 0))
                { }
                else { throw new ЄIncorrectSettingsException(); }

                #endregion
                #region Beep frequency and duration values

                // Both beep pairs must pass; if either fails, the exception carries the RBeeper
                // message with no hint of which pair was wrong.
                if (!ЄBeeper.CheckSoundValues(BeepFrequency, BeepDuration) ||
                    !ЄBeeper.CheckSoundValues(CancelTerminationBeepFrequency, CancelTerminationBeepDuration))
                { throw new ЄIncorrectSettingsException(Properties.RBeeper.msg_IncorrectBeepValues); }

                #endregion
                #region Polling interval

                // Only ArgumentOutOfRangeException is translated; any other exception from the
                // check passes through unchanged.
                try
                { ЄConsole.VerifyInputIdlePollingInterval(InputIdlePollingDefaultInterval); }
                catch (ArgumentOutOfRangeException e)
                { throw new ЄIncorrectSettingsException(e.Message); }

                #endregion
            }
        }
    }
}
