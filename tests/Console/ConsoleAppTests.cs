using System.IO;
using Xunit;

namespace ProofsAndAlgorithms.Tests.Console
{
    public class ConsoleAppTests
    {
        [Fact]
        public void RunsExtractionInputAndMainTests()
        {
            using (var terminal = new Terminal("ConsoleApp.exe", "a b"))
            {
                terminal.WaitFor("Array2D Extraction Test:");
                Assert.Contains("1) a", terminal.Screen);
                Assert.Contains("SQL Connection Properties:", terminal.Screen);
                Assert.Contains("Database Name: Emerald", terminal.Screen);

                terminal.WaitForPrompt("► . . .");
                terminal.Send("1");
                terminal.WaitFor("Vector: 400, 300, 200, 100");
                terminal.WaitFor("Input Test:");
                terminal.WaitForPrompt("► . . .");
                terminal.Send("Enter");
                terminal.WaitForPrompt("Input string ►");
                terminal.Send("typed text", "Enter");
                terminal.WaitFor("typed text ■■■");
                terminal.WaitFor("Perform Main Test (RUN):");
                terminal.WaitForPrompt("► . . .");
                terminal.Send("Enter");
                terminal.WaitFor("Temp path is: \"" + Path.GetTempPath());
                Assert.Contains("Currect directory is: \"" + Path.GetDirectoryName(typeof(Terminal).Assembly.Location), terminal.Screen);
                terminal.WaitForPrompt("to exit . . .");
                terminal.Send("Enter");
                terminal.WaitFor("Exiting from the program (finalization)");
                Assert.Equal(0, terminal.WaitForExit());
            }

            using (var terminal = new Terminal("ConsoleApp.exe"))
            {
                terminal.WaitFor("Array2D Extraction Test:");
                Assert.DoesNotContain("SQL Connection Properties:", terminal.Screen);
                terminal.WaitForPrompt("► . . .");
                terminal.Send("2");
                terminal.WaitFor("Vector: 4, 40, 400");
                terminal.WaitForPrompt("► . . .");
                terminal.Send("Escape");
                terminal.WaitFor("Perform Main Test (RUN):");
                terminal.WaitForPrompt("► . . .");
                terminal.Send("Escape");
                terminal.WaitForPrompt("to exit . . .");
                terminal.Send("Enter");
                Assert.Equal(0, terminal.WaitForExit());
                Assert.DoesNotContain("Temp path is:", terminal.Screen);
            }
        }

        [Fact]
        public void WithoutATerminalRunsTheMainTestAtOnce()
        {
            using (var terminal = new Terminal("ConsoleApp.exe", "", "/dev/null"))
            {
                Assert.Equal(0, terminal.WaitForExit());
                Assert.Contains("Temp path is:", terminal.Screen);
                Assert.DoesNotContain("Array2D Extraction Test:", terminal.Screen);
            }
        }
    }
}
