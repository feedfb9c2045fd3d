/*
 * Reads a fixed-size binary profile into 4096 32-bit codes, each combining a frequency code in its
 * low 16 bits with a magnitude code in its high 16 bits. Load checks the file size, then calls
 * ReadHalf twice on the same stream, first for frequencies and then for magnitudes, so the halves
 * must be read in that order. Any failure is rethrown as BinaryProfileException.
 */
using System;
using System.IO;
using System.Threading;

namespace ShaperTerminal
{
    class BinaryProfile
    {

    #region  PUBLIC MEMBERS

        public uint[] FreqMagCodes;

    #endregion

    #region  NONSTATIC MEMBERS

        public void Load(string strFileName)
        {
            // The file holds two halves of 4096 little-endian 16-bit words, so 2 × 4096 × 2 =
            // 16384 bytes.
            const ulong ulFILE_SIZE = 16384; // bytes
            string fileName = strFileName;

            // A fresh zeroed array is needed because ReadHalf ORs each half into it.
            FreqMagCodes = new uint[4096];

            try {
                // If GetFullPath throws, fileName keeps the given name for the error message.
                Interlocked.Exchange(ref fileName, Path.GetFullPath(strFileName));
            
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)) // locked for writers (Mono refuses Lock on a read-only stream)
                {

                    if ((ulong)fs.Length != ulFILE_SIZE)
                    {
                        throw new ApplicationException(string.Format(
                            "Неверный размер файла бинарного профиля: {0} байта(ов).\nДолжно быть ровно {1} байта(ов).",
                            fs.Length, ulFILE_SIZE
                        ));
                    }

                    // Чтение частотных кодов
                    ReadHalf(fs, FrequencyOrMagnitude.Frequency);

                    // Чтение кодов амплитуд

                    ReadHalf(fs, FrequencyOrMagnitude.Magnitude);
                }
            }
            catch (FileNotFoundException e)
            {
                // A missing file is reported with the system message alone, without the appended
                // file line.
                throw new BinaryProfileException(e.Message);
            }
            catch (Exception e)
            {
                throw BinaryProfileException.Create(
                    "{0}\nФайл: \"{1}\".", e.Message, fileName
                );            
            }
        }

		void ReadHalf(FileStream fs, FrequencyOrMagnitude frequencyOrMagnitude)
        {
            for (ulong ulIndexInFile = 0; ulIndexInFile < 4096; ulIndexInFile++)
            {
                bool bIsHi16Bits = frequencyOrMagnitude == FrequencyOrMagnitude.Frequency;

                int b0, b1;
                if ((b0 = fs.ReadByte()) < 0 || (b1 = fs.ReadByte()) < 0)
                {
                    throw new ApplicationException("Попытка чтения за концом файла.");
                }

                // Little-endian: the bytes 0x34 then 0x12 give 0x1234.
                ushort value = (ushort)((uint)b1 << 8 | (uint)b0);

                if (value > (bIsHi16Bits ? 0xFFFF : 0xFFFF))
                {
                    throw new ApplicationException(string.Format(
                        "Недопустимый код {0}: {1}.\nИндекс элемента слова в подмассиве: {2} (абсолютный: {3}).",
                        bIsHi16Bits ? "частоты" : "амплитуды", value,
                        ulIndexInFile, ulIndexInFile + (bIsHi16Bits ? 0u : 4096u)
                    ));
                }

                // Frequency words go to the low half (shift 0) and magnitude words to the high
                // half (shift 16); frequency 0x1234 and magnitude 0x0056 at one index give
                // 0x00561234.
                FreqMagCodes[ulIndexInFile] |= (uint)value << (bIsHi16Bits ? 0 : 16);
            }                                
        }

    #endregion
    }
}
