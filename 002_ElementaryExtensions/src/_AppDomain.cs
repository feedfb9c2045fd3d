using System;
using System.Security.Permissions;

namespace ElementaryExtensions
{
///<summary>
///a class that tells us if we are using the Default
///app domain
///</summary>
public static class ЄAppDomain
    {
    /// <summary>
    /// Calling into ЄLibrary first means its type initialiser has run before any member here is
    /// used.
    /// </summary>
    static ЄAppDomain() { ЄLibrary.Access(); }

    ///<summary>
    ///whether we are in the Default Application Domain or not
    ///</summary>
    public static bool IsDefaultAppDomain
        { get { return AppDomain.CurrentDomain.IsDefaultAppDomain(); } }
    }
}
