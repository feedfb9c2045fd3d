/*
 * Reports whether the calling code runs in the process's default application domain.
 */
using System;

namespace XHelpers
{
  public static class XAppDomain
  {
    static XAppDomain()
    {
      Library.Access();
    }

    public static Boolean IsDefault()
    {
      return AppDomain.CurrentDomain.IsDefaultAppDomain();
    }
  }
}
