/*
 * Entry point of the console program. It sets the window title and configures the support
 * library's console captions, break message and mute setting. It then runs Program.Run and turns
 * exit exceptions into messages, exit codes and a final keypress dialog. Cleanup runs after a
 * normal run or a handled exit exception, but is skipped when any other exception escapes and is
 * rethrown. The value from ЄApplication.PrepareForExit becomes the process exit code.
 */
using System;
using System.Configuration;
using System.Reflection;
using ShaperAccess;
using ElementaryExtensions;


namespace ShaperTerminal
{
    internal static class Startup
    {
        static int Main()
        {
            Console.Title = Assembly.GetEntryAssembly().GetName().Name;

            // Ctrl+C now arrives as ordinary key input and no longer raises CancelKeyPress, so
            // CancelHandler only sees Ctrl+Break.
            Console.TreatControlCAsInput = true;

            ЄLibrary.Initialization.PrepareForFullTrustedApplication(ЄApplicationType.ConsoleFullTrusted);

            Console.Title = string.Format("{0} {1} {2}",
                ЄApplication.Name,
                '—',
                ЄAssemblyAttributeReader<AssemblyTitleAttribute>.Retreive().Title
                );

            using (new ЄRuntimeParametersAltering())
            {
                ЄFatalError.BreakdownFinalCallback = Program.BreakdownFinalCallback;

                ЄConsole.DialogCaptionFmt_PressKeyToContinue_2 = "Для продолжения нажмите {0} или {1}";
                ЄConsole.DialogCaptionFmt_PressKeyToReturn_2 = "Для возврата нажмите {0} или {1}";
                ЄConsole.DialogCaptionFmt_PressKeyToExit_2 = "Для выхода из программы нажмите {0} или {1}";

                ЄConsole.DialogCaption_ConfirmRefusal = "Подтвердите отказ:";

                ЄConsole.CancelTerminationMessage = "Прерывание по <Ctrl+Break>";

                // Only the exact value "1" mutes; a missing setting or "true" leaves sound on.
                ЄBeeper.Mute = ConfigurationManager.AppSettings["Mute"] == "1";

                ЄRuntimeParametersAltering.ApplyChanges();
            }

            Console.CancelKeyPress += Program.CancelHandler;

            bool bFinalize = false;

            try
            {
                using (new ЄDebug("RUN"))
                    Program.Run();
            }
            catch (ЄAppExitException x)
            {
                // Failure exceptions get full error reporting; other exit exceptions are an
                // ordinary early exit, shown as a message with the NotSuccess sound.
                if (x is ЄAppFailureException)
                {
                    Program.ReportError(x);
                }
                else
                {
                    ЄConsole.PrintExpressive(x.Message);
                    Sound.Play(SoundSignal.NotSuccess);
                }

                ЄApplication.OverwriteExitCode(x.ExitCode);

                CompletionDialog_Exit();
            }
            catch // Внутренняя ошибка приложения в ручном режиме
            {
                // Flags the unexpected error so finally skips cleanup; because of the rethrow,
                // SayGoodbye and the return are never reached.
                bFinalize = true;
                throw;
            }
            finally
            {                
                if (!bFinalize)
                {
                    try
                    {
                        using (new ЄDebug("CLEANUP"))
                            Program.PerformCleanup();
                    }
                    catch (ЄAppFailureException x)
                    {
                        Program.ReportError(x);

                        ЄApplication.OverwriteExitCode(x.ExitCode);

                        CompletionDialog_Exit();
                    }
                }
            }

            Program.SayGoodbye();

            return ЄApplication.PrepareForExit();
        }

        /// <summary>
        /// Prints a double splitter, then shows the Enter-or-Escape exit dialog before Main goes on
        /// to the goodbye.
        /// </summary>
        private static void CompletionDialog_Exit()
        {
            ЄConsole.PrintDoubleSplitter(true);
            ЄConsole.PressEnterOrEscapeToExitDialog(true);
        }
    }
}
