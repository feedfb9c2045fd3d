namespace XHelpers
{
	/// <summary>
	/// The exception that is thrown when a certain operation is invalid under current environment.
	/// </summary>
	public class XInvalidEnvironmentException : XException
	{
		/// <summary>
		/// Without a message, callers get this fixed generic text.
		/// </summary>
		public XInvalidEnvironmentException()
			: base("Operation can not be performed under current environment.")
		{
		}
		public XInvalidEnvironmentException(string message)
			: base(message)
		{
		}
		/// <summary>
		/// Runs Library.Access() once, before this type is first used.
		/// </summary>
		static XInvalidEnvironmentException()
		{
			Library.Access();
		}
	}
}
