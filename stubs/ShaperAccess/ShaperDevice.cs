// STAND-IN for the ShaperAccess device library, which drives the real "shaper" signal device: the device can
// not be had here, so this is a simulated shaper held in memory, with just the members that ShaperTerminal calls.
// One device is attached, with the hardware identifier SimulatedDeviceIdentifier; it has the registers at the
// addresses 4, 8, ... 32, BankCount banks of BankSize frequency/magnitude codes, and a sawtooth test generator.
using System;
using System.Diagnostics;
using System.Threading;

namespace ShaperAccess
{
    /// <summary>The exception that the device library throws when the device refuses an operation.</summary>
    public class ShaperAccessException : Exception
    {
        public ShaperAccessException(string message) : base(message) { }
    }

    /// <summary>A simulated shaper device.</summary>
    public sealed class ShaperDevice : IDisposable
    {
        public const string SimulatedDeviceIdentifier = "SIM-0001";
        public const int BankCount = 4;
        public const int BankSize = 4096;
        public const uint FirstRegisterAddress = 4, LastRegisterAddress = 32, RegisterStep = 4;

        private readonly uint[] _Registers = new uint[LastRegisterAddress / RegisterStep];
        private readonly uint[][] _Banks = new uint[BankCount][];
        private Thread _SawThread;
        private volatile bool _SawStopping;
        private long _SawSamples;
        private bool _IsOpen = true;

        private ShaperDevice(string hardwareIdentifier)
        {
            HardwareIdentifier = hardwareIdentifier;
            for (int i = 0; i < BankCount; i++) _Banks[i] = new uint[BankSize];
        }

        public string HardwareIdentifier { get; }

        /// <summary>The hardware identifiers of the attached devices.</summary>
        public static string[] GetAttachedDevices() => new[] { SimulatedDeviceIdentifier };

        /// <summary>Opens the device with the hardware identifier; null opens the only attached device.</summary>
        public static ShaperDevice Open(string hardwareIdentifier)
        {
            string[] attached = GetAttachedDevices();
            if (hardwareIdentifier == null)
            {
                if (attached.Length != 1)
                    throw new ShaperAccessException(string.Format("Expected a single attached device, found {0}.", attached.Length));
                hardwareIdentifier = attached[0];
            }
            else if (Array.IndexOf(attached, hardwareIdentifier) < 0)
                throw new ShaperAccessException(string.Format("Device \"{0}\" is not attached.", hardwareIdentifier));
            return new ShaperDevice(hardwareIdentifier);
        }

        public uint ReadRegister(uint address) => _Registers[RegisterIndex(address)];

        public void WriteRegister(uint address, uint value) => _Registers[RegisterIndex(address)] = value;

        /// <summary>Writes the frequency/magnitude codes (frequency in the low 16 bits) into a bank.</summary>
        public void WriteBank(uint bankNo, uint[] codes)
        {
            VerifyOpen();
            if (bankNo >= BankCount)
                throw new ShaperAccessException(string.Format("Bank {0} does not exist (banks 0-{1}).", bankNo, BankCount - 1));
            if (codes == null || codes.Length != BankSize)
                throw new ShaperAccessException(string.Format("A bank holds exactly {0} codes.", BankSize));
            codes.CopyTo(_Banks[bankNo], 0);
        }

        public uint[] ReadBank(uint bankNo)
        {
            VerifyOpen();
            if (bankNo >= BankCount)
                throw new ShaperAccessException(string.Format("Bank {0} does not exist (banks 0-{1}).", bankNo, BankCount - 1));
            return (uint[])_Banks[bankNo].Clone();
        }

        public bool IsSawTestRunning => _SawThread != null;

        /// <summary>Starts the sawtooth test: the generator outputs one sample every <paramref name="sampleDelayMicroseconds"/>.</summary>
        public void StartSawTest(uint sampleDelayMicroseconds)
        {
            VerifyOpen();
            if (_SawThread != null) throw new ShaperAccessException("The saw test is already running.");
            _SawStopping = false;
            _SawSamples = 0;
            _SawThread = new Thread(() =>
            {
                var clock = Stopwatch.StartNew();
                while (!_SawStopping)
                {
                    long due = clock.ElapsedTicks * 1000000 / Stopwatch.Frequency / Math.Max(sampleDelayMicroseconds, 1);
                    Interlocked.Exchange(ref _SawSamples, due);
                    Thread.Sleep(1);
                }
            }) { IsBackground = true };
            _SawThread.Start();
        }

        /// <summary>Stops the sawtooth test.</summary>
        /// <returns>The number of samples that the generator has output.</returns>
        public long StopSawTest()
        {
            if (_SawThread == null) throw new ShaperAccessException("The saw test is not running.");
            _SawStopping = true;
            _SawThread.Join();
            _SawThread = null;
            return Interlocked.Read(ref _SawSamples);
        }

        public void Close()
        {
            if (_SawThread != null) StopSawTest();
            _IsOpen = false;
        }

        public void Dispose() => Close();

        private int RegisterIndex(uint address)
        {
            VerifyOpen();
            if (address < FirstRegisterAddress || address > LastRegisterAddress || address % RegisterStep != 0)
                throw new ShaperAccessException(string.Format("There is no register at the address 0x{0:X2}.", address));
            return (int)(address / RegisterStep) - 1;
        }

        private void VerifyOpen()
        {
            if (!_IsOpen) throw new ShaperAccessException("The device is closed.");
        }
    }
}
