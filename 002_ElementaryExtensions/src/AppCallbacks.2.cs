/*
 * Names the kinds of application the library can be prepared for.
 */
using System;
using System.Security.Permissions;

namespace ElementaryExtensions
{
	public enum ЄApplicationType
	{
		Unspecified,
		GUI,
		Console,
		Service,
		/// <summary>
		/// An alias with the same value as Console, so the two compare equal.
		/// </summary>
		ConsoleFullTrusted = Console
	}
}
