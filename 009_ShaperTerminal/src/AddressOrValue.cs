/*
 * Two-valued selector distinguishing an address from a value.
 */
namespace ShaperTerminal
{
    internal enum AddressOrValue
    {
        Address,
        Value
    }
}
