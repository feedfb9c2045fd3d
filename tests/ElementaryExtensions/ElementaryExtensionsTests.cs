using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using ElementaryExtensions;
using Xunit;

namespace ProofsAndAlgorithms.Tests.ElementaryExtensions
{
    public class RuntimeParametersTests
    {
        [Fact]
        public void AlteringScopeCommitsVerifiesAndRunsTriggers()
        {
            int frequency = ЄBeeper.NormalFrequency;
            try
            {
                using (new ЄRuntimeParametersAltering())
                {
                    ЄBeeper.NormalFrequency = 1234;
                    Assert.Equal(frequency, ЄBeeper.NormalFrequency);
                    Assert.Equal(1234, ЄBeeper.GetExpectedParameters().NormalFrequency);
                    ЄRuntimeParametersAltering.ApplyChanges();
                }
                Assert.Equal(1234, ЄBeeper.NormalFrequency);

                using (new ЄRuntimeParametersAltering())
                {
                    ЄBeeper.NormalFrequency = 1;
                    Assert.Throws<ЄIncorrectSettingsException>(() => ЄRuntimeParametersAltering.ApplyChanges());
                }
                Assert.Equal(1234, ЄBeeper.NormalFrequency);

                Assert.Throws<ЄIncorrectSettingsException>(() => ЄBeeper.NormalFrequency = -5);

                ЄConsole.HandleCancelEvent = true;
                Assert.True(ЄConsole.HandleCancelEvent);
                ЄConsole.HandleCancelEvent = false;
            }
            finally
            {
                ЄBeeper.NormalFrequency = frequency;
            }
        }
    }

    public class ParsingTests
    {
        [Fact]
        public void ValueParsingAcceptsNumbersAndExplainsFailures()
        {
            Assert.Equal(4096u, ЄValueParser.ParseUInt32Invariant(" 4096 "));
            var e = Assert.Throws<ЄValueParsingException>(() => ЄValueParser.ParseUInt32Invariant("-1"));
            Assert.False(string.IsNullOrEmpty(e.Message));
            Assert.False(ЄValueParser.TryParseUInt32Invariant("", out uint value, out string error));
            Assert.Equal("Value string is empty.", error);

            Assert.Equal(new DateTime(2020, 1, 2), ЄValueParser.ParseDateTimeExact("2020-01-02", "yyyy-MM-dd"));
            var culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal(1.5, ЄValueParser.ParseInvariant<double>("1.5"));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void HexParsingFollowsThePrefixOptions()
        {
            Assert.Equal(0x1Fu, ЄHexParser.Parse<uint>("1F", ЄHexParsingOptions.None));
            Assert.Equal(0x1Fu, ЄHexParser.Parse<uint>("0x1F", ЄHexParsingOptions.AllowPrefix));
            Assert.Equal("Hexadecimal prefix is not allowed.", Assert.Throws<ЄValueParsingException>(() => ЄHexParser.Parse<uint>("0x1F", ЄHexParsingOptions.None)).Message);
            Assert.Equal("Hexadecimal prefix is required.", Assert.Throws<ЄValueParsingException>(() => ЄHexParser.Parse<uint>("1F", ЄHexParsingOptions.RequirePrefix)).Message);
            Assert.Throws<ЄValueParsingException>(() => ЄHexParser.Parse<ushort>("ABC", ЄHexParsingOptions.RequireRegularLength));
        }

        [Flags]
        private enum Modes { A = 1, B = 2, C = 4 }

        [Fact]
        public void EnumParsingAndChecks()
        {
            Assert.Equal(Modes.A | Modes.C, ЄEnum.Parse<Modes>("A, C"));
            Assert.Throws<ЄValueParsingException>(() => ЄEnum.Parse<Modes>("A, A"));
            Assert.Throws<ЄValueParsingException>(() => ЄEnum.Parse<Modes>("A, C", ЄEnumParsingOptions.SoleValue));
            Assert.True(ЄEnum.CheckValue(Modes.A | Modes.B));
            Assert.False(ЄEnum.CheckValue((Modes)8));
        }

        [Fact]
        public void SplittingAndStrictSearch()
        {
            Assert.Equal(new[] { "a", "b" }, ЄString.Split(" a , b ", ','));
            Assert.Equal(1, ЄString.IndexOf_Strict("B", new[] { "a", "b" }, true));
            Assert.Throws<ЄElementNotFoundException>(() => ЄString.IndexOf_Strict("z", "a", "b"));
        }

        [Fact]
        public void ArgumentChecksRefuseNullsZerosAndWrongEnums()
        {
            Assert.Throws<ArgumentNullException>(() => ЄArgCheck.VerifyNotNull(null));
            Assert.Throws<ArgumentException>(() => ЄArgCheck.VerifyNotZeros(1, 0));
            Assert.ThrowsAny<ArgumentException>(() => ЄArgCheck.VerifyEnumValue((ЄApplicationType)99));
            ЄArgCheck.VerifyEnumValue(ЄApplicationType.ConsoleFullTrusted);
        }
    }

    public class ExceptionAndExitTests
    {
        [Fact]
        public void ChainedMessagesListEachException()
        {
            var e = new InvalidOperationException("outer", new ArgumentException("inner"));
            string text = ЄException.ComposeChainedMessage(e, null, ЄExceptionMessageChainingOptions.ConsoleStyle);
            Assert.Equal("• InvalidOperationException: outer" + Environment.NewLine + "• ArgumentException: inner", text);
        }

        [Fact]
        public void ExitCodesFollowTheOverwritingRule()
        {
            try
            {
                Assert.True(ЄApplication.OverwriteExitCode(2));
                Assert.False(ЄApplication.OverwriteExitCode(1));
                Assert.True(ЄApplication.OverwriteExitCode(1, true));
                Assert.Equal(1, ЄApplication.PrepareForExit());
                Assert.Equal(1, new ЄAppFailureException("failed").ExitCode);
            }
            finally
            {
                ЄApplication.OverwriteExitCode(0, true);
            }
        }

        [Fact]
        public void MutedBeeperStaysSilentUnlessTheMuteIsIgnored()
        {
            bool mute = ЄBeeper.Mute;
            try
            {
                ЄBeeper.Mute = true;
                var watch = Stopwatch.StartNew();
                ЄBeeper.RelativeBeepEx(true, false, 1.0, 3.0);
                Assert.True(watch.ElapsedMilliseconds < ЄBeeper.NormalDuration);

                watch.Restart();
                ЄBeeper.RelativeBeepEx(true, true, 1.0, 1.0, 0.0, 1.0);
                Assert.True(watch.ElapsedMilliseconds >= 2 * ЄBeeper.NormalDuration - 20);
                Assert.Throws<ArgumentException>(() => ЄBeeper.RelativeBeepEx(true, true, 1.0));
            }
            finally
            {
                ЄBeeper.Mute = mute;
            }
        }

        [Fact]
        public void UnhandledExceptionEndsTheProcessWithTheReport()
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FatalErrorChild.exe") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, StandardOutputEncoding = System.Text.Encoding.UTF8 };
            info.EnvironmentVariables["LANG"] = "C.UTF-8";
            using (var process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                Assert.True(process.WaitForExit(60000));

                Assert.Contains("!! Fatal error in FatalErrorChild", output);
                Assert.Contains("!! Cause: Unhandled exception in the main thread.", output);
                Assert.Contains("InvalidOperationException: broken on purpose", output);
                Assert.Contains("ArgumentException: inner cause", output);
                Assert.Contains("FINAL CALLBACK <Cause: Unhandled exception in the main thread.>", output);
                Assert.NotEqual(0, process.ExitCode);
            }
        }
    }
}
