using System;

namespace XHelpers
{
	/// <summary>
	/// The exception that is thrown when console input is aborted (the input idle polling callback
	/// of <see cref="XConsoleInputIdlePollingContext"/> has returned <b>false</b>).
	/// </summary>
	public class XAbortConsoleInputException : XEscapeException
	{
		static XAbortConsoleInputException()
		{
			Library.Access();
		}

		public XAbortConsoleInputException()
			: base("Console input has been aborted.", (Object)null)
		{
		}
	}
}
