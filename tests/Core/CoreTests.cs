using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using XHelpers;
using Xunit;

namespace ProofsAndAlgorithms.Tests.Core
{
    public class ParsingTests
    {
        [Fact]
        public void DecimalParsingAcceptsInvariantNumbersAndRefusesOthers()
        {
            Assert.True(XDecimal.TryParseInvariant("3.75", out decimal value, out XParseValueException error));
            Assert.Equal(3.75m, value);
            Assert.Null(error);

            Assert.False(XDecimal.TryParseInvariant("1e999", out value, out error));
            Assert.NotNull(error);
            Assert.False(XDecimal.TryParseInvariant("abc", out value, out error));
            Assert.NotNull(error);

            Assert.Equal(new DateTime(2020, 1, 2), XDateTime.ParseExact("2020-01-02", "yyyy-MM-dd"));
        }

        [Fact]
        public void HexParsingHonoursThePrefixOptions()
        {
            Assert.Equal(0x1Fu, XHexParser.Parse<uint>("1F"));
            Assert.Equal(0x1Fu, XHexParser.Parse<uint>("0x1F", XHexParseOptions.AllowPrefix));
            Assert.Throws<XParseValueException>(() => XHexParser.Parse<uint>("0x1F"));
            Assert.Throws<XParseValueException>(() => XHexParser.Parse<uint>("1F", XHexParseOptions.RequirePrefix));
            Assert.Throws<XParseValueException>(() => XHexParser.Parse<byte>("1F0", XHexParseOptions.RequireFullLength));
        }

        [Flags]
        private enum Colours { Red = 1, Green = 2, Blue = 4 }

        private enum Plain { One, Two }

        [Fact]
        public void EnumParsingReadsFlagsAndRefusesUnknownNames()
        {
            Assert.Equal(Colours.Red | Colours.Blue, XEnum.Parse<Colours>("Red, Blue"));
            Assert.Equal(Colours.Green, XEnum.Parse<Colours>("green", XEnumParsingOptions.IgnoreCase));
            Assert.Throws<XParseValueException>(() => XEnum.Parse<Colours>("Red, Red"));
            Assert.Throws<XParseValueException>(() => XEnum.Parse<Plain>("Three"));
            Assert.Throws<XParseValueException>(() => XEnum.Parse<Plain>("One, Two"));
        }
    }

    public class StringAndArrayTests
    {
        [Fact]
        public void SplitTrimsAroundSeparatorsAndKeepsWhiteSpaceSplitting()
        {
            Assert.Equal(new[] { "a", "b", "c" }, XString.Split(" a , b,c ", ','));
            Assert.Equal(new[] { "a", "", "b" }, XString.Split("a  b"));
            Assert.Equal(new[] { "a", "b" }, XString.Split("a  b", XStringSplitOptions.RemoveEmptyEntries));
            Assert.Equal("1, 2, 3", XString.SeparatedString(new[] { 1, 2, 3 }, ", "));
        }

        [Fact]
        public void Array2DExtractionGivesTheVectorsOfConsoleApp()
        {
            int[,] testMatrix = { { 1, 2, 3, 4, 5 }, { 10, 20, 30, 40, 50 }, { 100, 200, 300, 400, 500 } };

            Assert.Equal(new[] { 400, 300, 200, 100 }, XArray2D.BackwardExtract<int>(testMatrix, 0, 2, 3));
            Assert.Equal(new[] { 4, 40, 400 }, XArray2D.Extract<int>(testMatrix, 1, 3, 0));
        }
    }

    public class ExceptionTests
    {
        [Fact]
        public void MessagesSkipPackingExceptionsAndChainTheRest()
        {
            var chained = new TargetInvocationException(new InvalidOperationException("outer", new ArgumentException("inner")));

            Assert.Equal("• outer" + Environment.NewLine + Environment.NewLine + "• inner", XException.GetErrorMessage(chained));
            string composed = XException.ComposeChainedMessage(chained);
            Assert.Contains("System.InvalidOperationException: outer", composed);
            Assert.Contains("System.ArgumentException: inner", composed);
        }

        [Fact]
        public void ReferenceTypeChecksAcceptClassesAndRefuseValueTypes()
        {
            XArgCheck.VerifyTypeIsByRef(typeof(string));
            XGenericTypeCheck.VerifyIsByRef(typeof(string));
            Assert.Throws<XArgumentTypeException>(() => XArgCheck.VerifyTypeIsByRef(typeof(int)));
            Assert.Throws<XGenericTypeException>(() => XGenericTypeCheck.VerifyIsByRef(typeof(int)));
        }

        [Fact]
        public void UnhandledExceptionReachesTheFatalErrorReport()
        {
            string report = null;
            object escaped = null;
            XFatalErrorEmergencyHandler handler = text => report = text;
            UnhandledExceptionEventHandler escape = (sender, args) => escaped = args.ExceptionObject;
            XFatalError.EmergencyHandler += handler;
            AppDomain.CurrentDomain.UnhandledException += escape;
            try
            {
                XFatalError.Flags = XFatalErrorFlags.UnhandledExceptionEvent | XFatalErrorFlags.WriteToFileLog;
                File.Delete(XFatalError.LogFilePath);

                var e = Assert.Throws<XFatalErrorException>(() => XFatalError.ProcessUnhandledException(new InvalidOperationException("broken")));

                Assert.Contains("Unhandled exception", report);
                Assert.Contains("System.InvalidOperationException: broken", report);
                Assert.Contains(report, e.Message);
                Assert.Contains(report, File.ReadAllText(XFatalError.LogFilePath));
                Assert.Null(escaped);
            }
            finally
            {
                AppDomain.CurrentDomain.UnhandledException -= escape;
                XFatalError.EmergencyHandler -= handler;
                XFatalError.Flags = XFatalErrorFlags.Default;
            }
        }
    }

    public class ConfigurationTests : IDisposable
    {
        private const string Schema =
            "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='urn:test' xmlns='urn:test' elementFormDefault='qualified'>" +
            "<xs:element name='Root'><xs:complexType><xs:sequence><xs:element name='Item'><xs:complexType>" +
            "<xs:attribute name='Value' type='xs:int' use='required'/></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element></xs:schema>";

        private class Configuration : XXmlConfigurationBase
        {
            public int Value;

            public Configuration(string path) : base(Schema)
            {
                LoadDocument(path);
                NavigateToNode("x:Item");
                Value = int.Parse(AttributeValues["Value"]);
            }
        }

        private readonly string _Folder_ = Path.Combine(Path.GetTempPath(), "pa-core-" + Guid.NewGuid().ToString("N"));

        public ConfigurationTests() { Directory.CreateDirectory(_Folder_); }

        public void Dispose() { if (Directory.Exists(_Folder_)) Directory.Delete(_Folder_, true); }

        [Fact]
        public void XmlConfigurationLoadsValidFilesAndReportsInvalidOnes()
        {
            string good = Path.Combine(_Folder_, "good.xml"), bad = Path.Combine(_Folder_, "bad.xml");
            File.WriteAllText(good, "<Root xmlns='urn:test'><Item Value='42'/></Root>");
            File.WriteAllText(bad, "<Root xmlns='urn:test'><Item Value='x'/></Root>");

            Assert.Equal(42, new Configuration(good).Value);
            var e = Assert.Throws<XXmlConfigurationException>(() => new Configuration(bad));
            Assert.Contains(bad, e.Message);
        }

        [Fact]
        public void FileAndDirectoryHelpersHandleReadonlyItems()
        {
            string sub = Path.Combine(_Folder_, "sub"), file = Path.Combine(sub, "f.txt");
            Directory.CreateDirectory(sub);
            File.WriteAllText(file, "x");

            XFile.SetReadonlyAttribute(file);
            Assert.True(XFile.IsReadonly(file));
            XFile.ResetReadonlyAttribute(file);
            Assert.False(XFile.IsReadonly(file));

            XFile.SetReadonlyAttribute(file);
            XDirectory.DeleteReadonly(sub);
            Assert.False(Directory.Exists(sub));
            Assert.ThrowsAny<IOException>(() => XFile.VerifyExists(file));
            XDirectory.Delete(sub, true);
        }
    }

    [Collection("user.config")]
    public class SettingsTests
    {
        private class Settings : XApplicationSettingsBase
        {
            public Settings() { Constructor(false); }

            protected override Type ActualType => typeof(Settings);

            protected override void ProbeValues() { ProbeValue(Count); ProbeValue(Name); }

            [UserScopedSetting, DefaultSettingValue("7")]
            public int Count
            {
                get { return GetValue<int>(MethodBase.GetCurrentMethod()); }
                set { SetValue(MethodBase.GetCurrentMethod(), value); }
            }

            [UserScopedSetting]
            public string Name
            {
                get { return GetValue<string>(MethodBase.GetCurrentMethod()); }
                set { SetValue(MethodBase.GetCurrentMethod(), value); }
            }
        }

        [Fact]
        public void SettingsSaveAndReload()
        {
            var settings = new Settings();
            settings.Reset();
            Assert.Equal(7, new Settings().Count);

            settings.Count = 12;
            settings.Name = "saved";
            settings.Save();

            var reloaded = new Settings();
            Assert.Equal(12, reloaded.Count);
            Assert.Equal("saved", reloaded.Name);
            reloaded.Reset();
        }
    }

    public class ProgramTests
    {
        [Fact]
        public void ExitCodesFollowTheOverwriteCallback()
        {
            try
            {
                XProgram.OverwriteExitCodeCallback = (current, value) => current == 0;
                Assert.True(XProgram.OverwriteExitCode(3));
                Assert.False(XProgram.OverwriteExitCode(5));
                Assert.Equal(3, XProgram.PrepareToExit());
                Assert.Equal(3, XProgram.ExitCode);
            }
            finally
            {
                XProgram.OverwriteExitCodeCallback = null;
                XProgram.PrepareToExit(0);
            }
        }

        [Fact]
        public void LibraryInitialisesUnderMono()
        {
            XHelpersLibrary.Initialize();
            Assert.Null(XProgram.GetInteractsWithDesktopSpecification());
        }
    }
}
