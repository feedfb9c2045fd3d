/*
 * Helpers for IntPtr built around the values zero and minus one: they swap one of these into a
 * variable, or replace it with a given substitute. MinusOneValue holds minus one and is set in the
 * static constructor.
 */
using System;

namespace XHelpers
{
  public static class XIntPtr
  {
    public static readonly IntPtr MinusOneValue;


    /// <summary>
    /// Formats through XInt32 when XPlatform.Bitness is 32 and through XInt64 for any other value,
    /// so -1 prints as "-1" either way.
    /// </summary>
    public static string ToNormalString(IntPtr value)
    {
      if (XPlatform.Bitness == 32)
      {
        return XInt32.ToNormalString((int) value);
      }

      return XInt64.ToNormalString((long) value);
    }


    public static IntPtr ZeroExchange(ref IntPtr value)
    {
      return XOps.Exchange<IntPtr>(ref value, IntPtr.Zero);
    }


    /// <summary>
    /// Unlike ZeroExchange, which goes through XOps.Exchange, this uses Interlocked, so the read
    /// and the store happen as one atomic step.
    /// </summary>
    public static IntPtr InterlockedZeroExchange(ref IntPtr value)
    {
      return System.Threading.Interlocked.Exchange(ref value, IntPtr.Zero);
    }


    public static IntPtr ZeroSubstitution(IntPtr value,
                                          IntPtr subst)
    {
      return (value != IntPtr.Zero ? value : subst);
    }


    [CLSCompliant(false)]
    public static void ZeroSubstitution(ref IntPtr operand,
                                        IntPtr subst)
    {
      if (operand == IntPtr.Zero)
      {
        operand = subst;
      }
    }


    public static IntPtr MinusOneExchange(ref IntPtr value)
    {
      return XOps.Exchange<IntPtr>(ref value, MinusOneValue);
    }


    public static IntPtr MinusOneSubstitution(IntPtr value,
                                              IntPtr subst)
    {
      return (value != MinusOneValue ? value : subst);
    }


    [CLSCompliant(false)]
    public static void MinusOneSubstitution(ref IntPtr operand,
                                            IntPtr subst)
    {
      if (operand == MinusOneValue)
      {
        operand = subst;
      }
    }


    static XIntPtr()
    {
      MinusOneValue = (IntPtr) (-1);

      Library.Access();
    }
  }
}
