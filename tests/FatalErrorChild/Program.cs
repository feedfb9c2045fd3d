using System;
using ElementaryExtensions;

namespace FatalErrorChild
{
    internal static class Program
    {
        private static void Main()
        {
            ЄLibrary.Initialization.PrepareForFullTrustedApplication(ЄApplicationType.ConsoleFullTrusted);
            ЄFatalError.BreakdownFinalCallback = (full, brief, console) => Console.WriteLine("FINAL CALLBACK <" + brief.Split('\n')[0].Trim() + ">");
            throw new InvalidOperationException("broken on purpose", new ArgumentException("inner cause"));
        }
    }
}
