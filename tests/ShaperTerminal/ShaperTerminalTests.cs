using System;
using System.IO;
using ShaperTerminal;
using Xunit;

namespace ProofsAndAlgorithms.Tests.ShaperTerminal
{
    public class TerminalTests
    {
        [Fact]
        public void AppliesALayoutLoadsAProfileAndExits()
        {
            using (var terminal = new Terminal("ShaperTerminal.exe"))
            {
                terminal.WaitFor("Устройство SIM-0001 открыто.");
                terminal.WaitForPrompt("──►");
                terminal.Send("1");
                terminal.WaitFor("Раскладки регистров:");
                terminal.WaitForPrompt("──►");
                terminal.Send("1");
                terminal.WaitFor("Раскладка <Рабочий режим> применена: записано регистров: 5.");
                terminal.WaitForPrompt("──►");
                terminal.Send("4");
                terminal.WaitForPrompt("Адрес регистра (hex) ══►");
                terminal.Send("0C", "Enter");
                terminal.WaitFor("Регистр 0x0C = 0x0000FFFF.");

                terminal.WaitForPrompt("──►");
                terminal.Send("2");
                terminal.WaitFor("Профили:");
                terminal.WaitForPrompt("──►");
                terminal.Send("2");
                terminal.WaitFor("Профиль <Линейное нарастание> загружен в банк 2.");

                terminal.WaitForPrompt("──►");
                terminal.Send("Escape");
                terminal.WaitFor("<Escape> ── Cancel");
                terminal.WaitForPrompt("──►");
                terminal.Send("Enter");
                terminal.WaitFor("До свидания!");
                Assert.Equal(0, terminal.WaitForExit());
            }
        }

        [Fact]
        public void BrokenConfigurationEndsWithTheErrorAndCodeOne()
        {
            string broken = Path.Combine(Path.GetTempPath(), "pa-broken-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(broken, "<ShaperDevice xmlns='urn:shaper-terminal:device'><SawTest><SampleDelay Microseconds='fast'/></SawTest></ShaperDevice>");
            try
            {
                using (var terminal = new Terminal("ShaperTerminal.exe", "'" + broken + "'"))
                {
                    terminal.WaitFor("Файл: \"" + broken + "\".");
                    Assert.Contains("Microseconds", terminal.Screen);
                    terminal.WaitForPrompt(". . .");
                    terminal.Send("Enter");
                    Assert.Equal(1, terminal.WaitForExit());
                }
            }
            finally
            {
                File.Delete(broken);
            }
        }
    }

    public class ConfigurationRulesTests : IDisposable
    {
        private readonly string _Folder_ = Path.Combine(Path.GetTempPath(), "pa-shaper-" + Guid.NewGuid().ToString("N"));

        public ConfigurationRulesTests() { Directory.CreateDirectory(_Folder_); }

        public void Dispose() { Directory.Delete(_Folder_, true); }

        private string Write(string name, string text)
        {
            string path = Path.Combine(_Folder_, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void BinaryProfileKeepsFrequencyLowAndMagnitudeHighAndRefusesWrongSizes()
        {
            var data = new byte[16384];
            data[0] = 0x34; data[1] = 0x12;          // frequency code 0 = 0x1234
            data[8192] = 0x78; data[8193] = 0x56;    // magnitude code 0 = 0x5678
            string path = Path.Combine(_Folder_, "p.bin");
            File.WriteAllBytes(path, data);

            var profile = new BinaryProfile();
            profile.Load(path);
            Assert.Equal(0x56781234u, profile.FreqMagCodes[0]);
            Assert.Equal(0u, profile.FreqMagCodes[1]);

            File.WriteAllBytes(path, new byte[16383]);
            Assert.Contains("Неверный размер файла бинарного профиля: 16383", Assert.Throws<BinaryProfileException>(() => profile.Load(path)).Message);
        }

        [Fact]
        public void RegisterNamesMapToAddressesAndUnknownNamesAreRefused()
        {
            var registers = new RegistersConfiguration();
            registers.Load(Write("r.xml", "<Registers xmlns='urn:shaper-terminal:registers' DisplayName='L'><RD SetValue='ff'/><DUMMY SetValue='1'/></Registers>"));
            Assert.Equal("L", registers.DisplayName);
            Assert.Equal(new uint[] { 12, 0xFF, 32, 1 }, registers.AddressValuePairs);

            Assert.Throws<XmlConfigurationException>(() => registers.Load(Write("u.xml", "<Registers xmlns='urn:shaper-terminal:registers' DisplayName='L'><RX SetValue='1'/></Registers>")));
            Assert.Throws<XmlConfigurationException>(() => registers.Load(Write("h.xml", "<Registers xmlns='urn:shaper-terminal:registers' DisplayName='L'><RD SetValue='0x1'/></Registers>")));
        }

        [Fact]
        public void DeviceIdentifierAndSawTestDelayAreChecked()
        {
            var device = new DeviceConfiguration();
            device.Load(Write("d.xml", "<ShaperDevice xmlns='urn:shaper-terminal:device' HardwareIdentifier='Single'><SawTest><SampleDelay Microseconds='120'/></SawTest></ShaperDevice>"));
            Assert.Null(device.HardwareIdentifier);
            Assert.Equal(120u, device.SawTest_SampleDelay);

            var e = Assert.Throws<XmlConfigurationException>(() => new DeviceConfiguration().Load(Write("s.xml", "<ShaperDevice xmlns='urn:shaper-terminal:device' HardwareIdentifier=' SIM '/>")));
            Assert.Contains("Аппаратный идентификатор", e.Message);
            Assert.Throws<XmlConfigurationException>(() => new DeviceConfiguration().Load(Write("m.xml", "<ShaperDevice xmlns='urn:shaper-terminal:device'><SawTest><SampleDelay Microseconds='99999999999'/></SawTest></ShaperDevice>")));
        }

        [Fact]
        public void ProfileWithoutLoadToIsRefused()
        {
            var profile = new ProfileConfiguration();
            profile.Load(Write("ok.xml", "<Profile xmlns='urn:shaper-terminal:profile' DisplayName='P'><LoadTo BankNo='3'/></Profile>"));
            Assert.Equal(3u, profile.LoadTo_BankNo);

            Assert.Throws<XmlConfigurationException>(() => profile.Load(Write("no.xml", "<Profile xmlns='urn:shaper-terminal:profile' DisplayName='P'/>")));
        }
    }
}
