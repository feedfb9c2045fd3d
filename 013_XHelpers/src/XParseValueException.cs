/*
 * Exception for a value that failed to parse; the two constructors without a message supply a
 * fixed default text. XValueParser returns it through out parameters, and the XHexParser TryParse
 * methods catch only this type.
 */
using System;

namespace XHelpers
{
	public class XParseValueException : XException
	{
		private const string _ValueParseFailed_ = "Value parse has failed.";

		static XParseValueException()
		{
			Library.Access();
		}

		public XParseValueException() : base( _ValueParseFailed_ )
		{
		}
		public XParseValueException( string strMessage ) : base( strMessage )
		{
		}
		public XParseValueException( string strMessage, Exception innerException ) : base( strMessage, innerException )
		{
		}
		public XParseValueException( Exception innerException ) : base( _ValueParseFailed_, innerException )
		{
		}
	}
}
