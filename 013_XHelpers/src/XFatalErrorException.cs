/*
 * Exception that XFatalError throws carrying report text; internal constructor.
 */
using System;

namespace XHelpers
{
	public class XFatalErrorException: Exception
	{
		internal XFatalErrorException( string message ) : base( message ) {}
	}
}
