/*
 * Defines binary size constants and IsRegular overloads that test for a power of two by halving
 * while the value stays even. Values 0 and 1 also count as regular; negative values never do.
 */
using System;

namespace XHelpers
{
  public static class XBinExponential
  {
    public const Int32 Kilo = 1024;
    public const Int32 Mega = 1024 * 1024;
    public const Int32 Giga = 1024 * 1024 * 1024;
    public const Int64 Tera = 1024L * 1024L * 1024L * 1024L;

    static XBinExponential()
    {
      Library.Access();
    }


    public static Boolean IsRegular(Int32 value)
    {
      if (value < 0) return false;

      // Example: 12 becomes 6 and then 3, and 3 is odd, so the result is false. 8 becomes 4, 2 and
      // then 1, so it passes.
      for (var i = value; i > 1; i /= 2)
        if (i % 2 != 0)
          return false;

      return true;
    }

    public static Boolean IsRegular(Int64 value)
    {
      if (value < 0) return false;

      for (var i = value; i > 1L; i /= 2L)
        if (i % 2L != 0L)
          return false;

      return true;
    }

    [CLSCompliant(false)]
    public static Boolean IsRegular(UInt32 value)
    {
      // Unsigned overloads need no sign check, since every value reaches the halving loop.
      for (var i = value; i > 1U; i /= 2U)
        if (i % 2U != 0U)
          return false;

      return true;
    }

    [CLSCompliant(false)]
    public static Boolean IsRegular(UInt64 value)
    {
      for (var i = value; i > 1UL; i /= 2UL)
        if (i % 2UL != 0UL)
          return false;

      return true;
    }
  }
}
