/*
 * Two-valued selector distinguishing a frequency from a magnitude.
 */
namespace ShaperTerminal
{
    internal enum FrequencyOrMagnitude
    {
        Frequency,
        Magnitude
    }
}
