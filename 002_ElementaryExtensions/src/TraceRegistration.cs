/*
 * Declares the categories of trace messages and the flags for which source details a trace names.
 */
using System;
using System.Security.Permissions;

namespace ElementaryExtensions
{
	public enum ЄTraceMessageCategory
	{
		Neutral = 0,
		Information,
		Warning,
		Error,
	};

	[Flags]
	public enum ЄTraceSourceInformativity
	{
		None = 0x00,
		ProcessId = 0x01,
		EntryAssembly = 0x02,
		CallingAssembly = 0x04,
		/// <summary>
		/// Entry and calling assembly without the process id: 0x02 | 0x04 = 0x06.
		/// </summary>
		Default = EntryAssembly | CallingAssembly,
		/// <summary>
		/// All three flags: 0x07.
		/// </summary>
		Full = ProcessId | EntryAssembly | CallingAssembly,
	}
}
