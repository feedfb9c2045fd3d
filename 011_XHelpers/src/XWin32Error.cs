namespace XHelpers
{
	#region Using directives

	using System;
	using System.ComponentModel;

	#endregion

	/// <summary>
	/// Static class for dealing with Win32 error codes.
	/// </summary>
	public static class XWin32Error
	{
		static XWin32Error()
		{
			// Runs Library.Access before any member of this class is first used.
			Library.Access();
		}

		/// <summary>
		/// Gets last error code.
		/// </summary>
		/// <value>Last error code.</value>
		[CLSCompliant(false)]
		public static UInt32 LastErrorCode
		{
			get
			{
				// A Win32Exception built without arguments takes its code from the last Win32
				// error, so this must run before another native call overwrites it. The checked
				// cast throws OverflowException for a negative code.
				try { throw new Win32Exception(); }
				catch (Win32Exception e) { return checked((UInt32)e.NativeErrorCode); }
			}
		}

		/// <summary>
		/// Gets last error message.
		/// </summary>
		/// <value>Last error message.</value>
		public static string LastErrorMessage
		{
			get { return ErrorCodeToMessage(LastErrorCode); }
		}


		/// <summary>
		/// Normalizes specifed error message.
		/// </summary>
		/// <param name="message">
		/// Error message to normalize.
		/// </param>
		/// <returns>
		/// Normalized error message.
		/// </returns>
		/// <remarks>
		/// Normalized string ends without spaces and has final punctuation
		/// char; a point is appended if there is none.
		/// </remarks>
		public static string NormalizeErrorMessage(string message)
		{
			XArgCheck.VerifyStringNotEmpty(message);

			// Trailing whitespace, including line breaks, is removed first so the punctuation test
			// sees the real last char. Example: "Access is denied.\r\n" becomes "Access is
			// denied.", and "File not found " becomes "File not found.".
			message = message.TrimEnd();
			// A message of only whitespace trims to empty and is returned empty, without a point.
			if (message != "" && !char.IsPunctuation(message[message.Length - 1]))
				message += '.';

			return message;
		}


		/// <summary>
		/// Gets full error message by specified last error code.
		/// </summary>
		/// <param name="errorCode">
		/// Last error code.
		/// </param>
		/// <returns>
		/// Full error message by specified last error code.
		/// </returns>
		[CLSCompliant(false)]
		public static string ErrorCodeToMessage(UInt32 errorCode)
		{
			// Codes of 2^31 or more throw OverflowException instead of wrapping to a negative int.
			return ErrorCodeToMessage(checked((Int32)errorCode));
		}

		/// <summary>
		/// Gets full error message by specified last error code.
		/// </summary>
		/// <param name="errorCode">
		/// Last error code.
		/// </param>
		/// <returns>
		/// Full error message by specified last error code.
		/// </returns>
		public static string ErrorCodeToMessage(int errorCode)
		{
			// The system text for the code comes from the Win32Exception constructor and is then
			// normalized.
			try { throw new Win32Exception(errorCode); }
			catch (Win32Exception e) { return NormalizeErrorMessage(e.Message); }
		}


		/// <summary>
		/// Create <see cref="Win32Exception"/> with the specified error code.
		/// </summary>
		/// <param name="errorCode">
		/// Error code.
		/// </param>
		/// <returns>
		/// New <see cref="Win32Exception"/> with the specified error code.
		/// </returns>
		[CLSCompliant(false)]
		public static Win32Exception CreateException(UInt32 errorCode)
		{
			// Codes of 2^31 or more throw OverflowException here as well.
			return CreateException(checked((Int32)errorCode));
		}

		/// <summary>
		/// Create <see cref="Win32Exception"/> with the specified error code.
		/// </summary>
		/// <param name="errorCode">
		/// Error code.
		/// </param>
		/// <returns>
		/// New <see cref="Win32Exception"/> with the specified error code.
		/// </returns>
		public static Win32Exception CreateException(int errorCode)
		{
			// The message is the normalized system text for the same code.
			return new Win32Exception(errorCode, ErrorCodeToMessage(errorCode));
		}

		/// <summary>
		/// Create <see cref="Win32Exception"/> with the specified error code and
		/// message.
		/// </summary>
		/// <param name="errorCode">
		/// Error code.
		/// </param>
		/// <param name="message">
		/// The message that describes the error.
		/// </param>
		/// <returns>
		/// New <see cref="Win32Exception"/> with the specified error code and
		/// message.
		/// </returns>
		[CLSCompliant(false)]
		public static Win32Exception CreateException(UInt32 errorCode, string message)
		{
			return CreateException(checked((Int32)errorCode), message);
		}

		/// <summary>
		/// Create <see cref="Win32Exception"/> with the specified error code and
		/// message.
		/// </summary>
		/// <param name="errorCode">
		/// Error code.
		/// </param>
		/// <param name="message">
		/// The message that describes the error.
		/// </param>
		/// <returns>
		/// New <see cref="Win32Exception"/> with the specified error code and
		/// message.
		/// </returns>
		public static Win32Exception CreateException(int errorCode, string message)
		{
			return new Win32Exception(errorCode, NormalizeErrorMessage(message));
		}

		/// <summary>
		/// Create <see cref="Win32Exception"/> with the specified measavges about
		/// given exception.
		/// </summary>
		/// <param name="e">
		/// Original exception.
		/// </param>
		/// <returns>
		/// New <see cref="Win32Exception"/> with the specified measavges taken from
		/// given exception.
		/// </returns>
		public static Win32Exception CreateException(Win32Exception e)
		{
			// Keeps the native code and normalizes the message again.
			return CreateException(e.NativeErrorCode, e.Message);
		}

		/// <summary>
		/// Creates <see cref="Win32Exception"/> from last error.
		/// </summary>
		/// <value>
		/// Last error message and last error code are adopted from the last
		/// operation.
		/// </value>
		/// <returns>
		/// New <see cref="Win32Exception"/> by last error.
		/// </returns>
		public static Win32Exception CreateExceptionFromLastError()
		{
			// The code belongs to whatever native call failed last, so this must be called right
			// after that call.
			return CreateException(LastErrorCode);
		}
	}
}
