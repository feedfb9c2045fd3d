using System;
using XHelpers;
using Xunit;

namespace ProofsAndAlgorithms.Tests.Console
{
    public class CalculatorTests
    {
        [Fact]
        public void CalculatesUndoesReportsDivisionByZeroAndExits()
        {
            using (var terminal = new Terminal("ConsoleCalculator.exe"))
            {
                terminal.WaitForPrompt("Input primary operand ►");
                terminal.Send("12", "Enter");
                terminal.WaitForPrompt("Press operation key ──►");
                terminal.Send("+");
                terminal.WaitForPrompt("Input operand ════════►");
                terminal.Send("3", "Enter");
                terminal.WaitFor("Result #1");
                Assert.Contains("► 15", terminal.Screen);

                terminal.WaitForPrompt("Press operation key ──►");
                terminal.Send("*");
                terminal.WaitForPrompt("Input operand ════════►");
                terminal.Send("2", "Enter");
                terminal.WaitFor("► 30");
                terminal.WaitForPrompt("Press operation key ──►");
                terminal.Send("BSpace");
                terminal.WaitFor("<< One operation back >>");

                terminal.WaitForPrompt("Press operation key ──►");
                terminal.Send("/");
                terminal.WaitForPrompt("Input operand ════════►");
                terminal.Send("0", "Enter");
                terminal.WaitFor("Can't perform the operation: Attempted to divide by zero.");
                terminal.WaitForPrompt("Input operand ════════► 0");
                terminal.Send("BSpace", "4", "Enter");
                terminal.WaitFor("► 3.75");

                terminal.WaitForPrompt("Press operation key ──►");
                terminal.Send("Escape");
                terminal.WaitFor("Confirm calculation termination:");
                terminal.WaitForPrompt("► . . .");
                terminal.Send("Enter");
                terminal.WaitFor("Confirm proceeding another calculation:");
                terminal.WaitForPrompt("► . . .");
                terminal.Send("M-x");
                terminal.WaitFor("Bye! Good luck!");
                Assert.Equal(0, terminal.WaitForExit());
            }
        }

        [Fact]
        public void RefusesCommandLineArguments()
        {
            using (var terminal = new Terminal("ConsoleCalculator.exe", "extra"))
            {
                terminal.WaitFor("No command line arguments were expected.");
                terminal.Send("Enter");
                Assert.Equal(1, terminal.WaitForExit());
            }
        }
    }

    public class KeyToStringTests
    {
        [Fact]
        public void NamesKeysWithModifiersAndDigitsAndHonoursTheCallback()
        {
            Assert.Equal("<Ctrl+Alt+Shift+Enter>", XConsole.KeyToString(ConsoleKey.Enter, ConsoleModifiers.Control | ConsoleModifiers.Alt | ConsoleModifiers.Shift));
            Assert.Equal("<7>", XConsole.KeyToString(ConsoleKey.D7));
            Assert.Equal("<Alt+3>", XConsole.KeyToString(ConsoleKey.NumPad3, ConsoleModifiers.Alt));

            try
            {
                XConsole.KeyToStringCallback = (key, modifiers) => "[" + key + "]";
                Assert.Equal("[Escape]", XConsole.KeyToString(ConsoleKey.Escape));
            }
            finally
            {
                XConsole.KeyToStringCallback = null;
            }
        }
    }
}
