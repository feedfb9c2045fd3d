using System;
using System.Runtime.CompilerServices;

namespace XHelpers;

//: *** Условия окружения.
public static class XEnvironment
{
  //: ■■■ : XEnvironment

  //:   *** Имя текущего пользователя (домен\имя).
  public static string DomainUserName
    { [MethodImpl (MethodImplOptions.NoInlining)]
      get { return Environment.UserDomainName + '\\' + Environment.UserName; } }


  //:   %% Инициализатор типа.
  static XEnvironment ()
    {
      // This runs once, before the first read of DomainUserName.
      Library.Access ();
    } /*cctor*/

  //# ■■■ : XEnvironment
} /*class XEnvironment*/
