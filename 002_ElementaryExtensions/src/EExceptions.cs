/*
 * Flags that choose how ЄException.ComposeChainedMessage formats an exception chain.
 */
using System;

namespace ElementaryExtensions
{
	[Flags]
	public enum ЄExceptionMessageChainingOptions
	{
		None = 0,
		WithStackTrace = 1,
		ConsoleStyle = 2,
	}
}
