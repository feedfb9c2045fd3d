using System;
using System.IO;
using ElementaryExtensions;
using ShaperAccess;

namespace ShaperTerminal
{
    internal static class Program
    {

    #region  PRIVATE MEMBERS

        private const string c_strDefaultConfigurationFileName = "ShaperDevice.xml";

        private static readonly string[] sr_astrMenuItems = {
            "Применить раскладку регистров",
            "Загрузить профиль в банк",
            "Пилообразный тест",
            "Прочитать регистр",
            "Записать регистр"
        };

        private static readonly DeviceConfiguration sr_Configuration = new DeviceConfiguration();
        private static string s_strConfigurationDirectory = "";
        private static ShaperDevice s_Device;

    #endregion

    #region  PUBLIC MEMBERS

        public static void Run()
        {
            AppSettings.LoadConfiguration();
            if (AppSettings.Mute)
                ЄBeeper.Mute = true;

            ЄConsole.PrintTitleHeader(false, true, "{0} {1} {2}", ЄApplication.Name, '—', "терминал формирователя сигналов");
            Sound.Play(SoundSignal.Statrup);

            LoadConfiguration();
            OpenDevice();

            for (;;)
            {
                int nItem = ЄConsole.NumberedListDialog("Выберите действие:", sr_astrMenuItems, "Выход");

                if (nItem < 0)
                {
                    if (ЄConsole.ConfirmRefusalDialog(true))
                        return;
                    continue;
                }

                try
                {
                    switch (nItem)
                    {
                        case 0: ApplyRegisterLayout(); break;
                        case 1: LoadProfile(); break;
                        case 2: PerformSawTest(); break;
                        case 3: AccessRegister(false); break;
                        case 4: AccessRegister(true); break;
                    }
                }
                catch (Exception x) when (x is XmlConfigurationException || x is BinaryProfileException || x is ShaperAccessException
                    || x is ЄElementNotFoundException || x is ЄValueParsingException)
                {
                    ЄConsole.PrintError(x.Message);
                    Sound.Play(SoundSignal.Error);
                }

                ЄConsole.PrintShallowSplitter(true);
            }
        }

        public static void BreakdownFinalCallback(string strErrorText, string strBriefErrorText, string strConsoleErrorText)
        {
            // Устройство оставляется в безопасном состоянии.
            try { PerformCleanup(); }
            catch { }
        }

        public static void CancelHandler(object sender, ConsoleCancelEventArgs e)
        {
            ЄConsole.ProcessCancelEvent();
            PerformCleanup();
        }

        public static void ReportError(ЄAppExitException x)
        {
            ЄConsole.PrintError(x.Message);
            Sound.Play(SoundSignal.Error);
        }

        public static void PerformCleanup()
        {
            ShaperDevice device = s_Device;
            s_Device = null;
            if (device != null)
                device.Close();
        }

        public static void SayGoodbye()
        {
            ЄConsole.PrintTitleFooter(true, "До свидания!");
            Sound.PlaySync(SoundSignal.Exit);
        }

        public static string ComposeRegLayoutXmlFilePath(string strBaseName)
        {
            return ComposeFilePath(sr_Configuration.RegLayouts_DirectoryPath, strBaseName, ".xml");
        }

        public static string ComposeProfileXmlFilePath(string strBaseName)
        {
            return ComposeFilePath(sr_Configuration.Profiles_DirectoryPath, strBaseName, ".xml");
        }

        public static string ComposeProfileBinFilePath(string strBaseName)
        {
            return ComposeFilePath(sr_Configuration.Profiles_DirectoryPath, strBaseName, ".bin");
        }

    #endregion

    #region  NONSTATIC MEMBERS

        // Файл конфигурации: единственный аргумент командной строки либо файл по умолчанию рядом с программой.
        private static void LoadConfiguration()
        {
            string[] astrArgs = ЄApplication.GetEntryPointArguments();
            if (astrArgs.Length > 1)
                throw new ЄAppFailureException("Ожидается не более одного аргумента: путь к файлу конфигурации устройства.");

            string strFileName = astrArgs.Length == 1
                ? astrArgs[0]
                : Path.Combine(ЄApplication.EntryModuleDirectory, c_strDefaultConfigurationFileName);
            s_strConfigurationDirectory = Path.GetDirectoryName(Path.GetFullPath(strFileName));

            try
            {
                sr_Configuration.Load(strFileName);
            }
            catch (XmlConfigurationException x)
            {
                throw new ЄAppFailureException(x.Message);
            }
        }

        private static void OpenDevice()
        {
            try
            {
                s_Device = ShaperDevice.Open(sr_Configuration.HardwareIdentifier);
            }
            catch (ShaperAccessException x)
            {
                throw ЄAppFailureException.Create("Не удалось открыть устройство: {0}", x.Message);
            }

            ЄConsole.PrintSuccess("Устройство {0} открыто.", s_Device.HardwareIdentifier);
        }

        private static string ComposeFilePath(string strDirectory, string strBaseName, string strExtension)
        {
            return Path.Combine(s_strConfigurationDirectory, strDirectory, strBaseName + strExtension);
        }

        // Выбор одного из файлов списка по отображаемому имени; -1, если выбор отменен.
        private static int ChooseFile(string strCaption, string[] astrPaths, Func<string, string> readDisplayName)
        {
            if (astrPaths.Length == 0)
            {
                ЄConsole.PrintWarning("В конфигурации устройства список пуст.");
                return -1;
            }
            return ЄConsole.NumberedListDialog(strCaption, Array.ConvertAll(astrPaths, path => readDisplayName(path)), "Отмена");
        }

        private static void ApplyRegisterLayout()
        {
            string[] astrPaths = sr_Configuration.RegLayouts_XmlFilePaths ?? new string[0];
            int nIndex = ChooseFile("Раскладки регистров:", astrPaths, path =>
            {
                RegistersConfiguration rc = new RegistersConfiguration();
                rc.Load(path, false);
                return rc.DisplayName;
            });
            if (nIndex < 0)
                return;

            RegistersConfiguration layout = new RegistersConfiguration();
            layout.Load(astrPaths[nIndex]);
            for (int i = 0; i < layout.AddressValuePairs.Length; i += 2)
                s_Device.WriteRegister(layout.AddressValuePairs[i], layout.AddressValuePairs[i + 1]);

            ЄConsole.PrintSuccess("Раскладка «{0}» применена: записано регистров: {1}.", layout.DisplayName, layout.AddressValuePairs.Length / 2);
            Sound.Play(SoundSignal.Success);
        }

        private static void LoadProfile()
        {
            string[] astrPaths = sr_Configuration.Profiles_XmlFilePaths ?? new string[0];
            int nIndex = ChooseFile("Профили:", astrPaths, path =>
            {
                ProfileConfiguration pc = new ProfileConfiguration();
                pc.Load(path, false);
                return pc.DisplayName;
            });
            if (nIndex < 0)
                return;

            ProfileConfiguration profile = new ProfileConfiguration();
            profile.Load(astrPaths[nIndex]);

            BinaryProfile binary = new BinaryProfile();
            binary.Load(sr_Configuration.Profiles_BinFilePaths[nIndex]);

            s_Device.WriteBank(profile.LoadTo_BankNo, binary.FreqMagCodes);

            ЄConsole.PrintSuccess("Профиль «{0}» загружен в банк {1}.", profile.DisplayName, profile.LoadTo_BankNo);
            Sound.Play(SoundSignal.Success);
        }

        private static void PerformSawTest()
        {
            s_Device.StartSawTest(sr_Configuration.SawTest_SampleDelay);
            ЄConsole.PrintOperation("Пилообразный тест (задержка отсчета {0} мкс); для остановки нажмите любую клавишу", sr_Configuration.SawTest_SampleDelay);
            ЄConsole.ReadKey();
            long nSamples = s_Device.StopSawTest();

            ЄConsole.PrintSuccess("Тест остановлен: выдано отсчетов: {0}.", nSamples);
            Sound.Play(SoundSignal.Success);
        }

        private static void AccessRegister(bool bWrite)
        {
            uint nAddress, nValue;
            if (!InputHex(AddressOrValue.Address, out nAddress))
                return;

            if (bWrite)
            {
                if (!InputHex(AddressOrValue.Value, out nValue))
                    return;
                s_Device.WriteRegister(nAddress, nValue);
                ЄConsole.PrintSuccess("Записано: регистр 0x{0:X2} = 0x{1:X8}.", nAddress, nValue);
            }
            else
            {
                nValue = s_Device.ReadRegister(nAddress);
                ЄConsole.PrintExpressive("Регистр 0x{0:X2} = 0x{1:X8}.", nAddress, nValue);
            }
        }

        // Ввод шестнадцатеричного адреса или значения; false, если ввод отменен.
        private static bool InputHex(AddressOrValue what, out uint nResult)
        {
            string strInput = null;
            nResult = 0;
            uint nParsed;

            if (!ЄConsole.InputStringModify(what == AddressOrValue.Address ? "Адрес регистра (hex)" : "Значение (hex)", null, 0,
                    ref strInput, ЄConsoleInputOptions.RequireNonEmpty,
                    str => ЄHexParser.TryParseUInt32(str, ЄHexParsingOptions.AllowPrefix, out nParsed)))
                return false;

            nResult = ЄHexParser.ParseUInt32(strInput, ЄHexParsingOptions.AllowPrefix);
            return true;
        }

    #endregion
    }
}
