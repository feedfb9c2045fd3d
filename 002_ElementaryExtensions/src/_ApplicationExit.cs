/*
 * Defines an exception that carries a requested exit code and optional caller data through
 * ЄEscapeException's associated-data slot. Each constructor wraps both in a private ExitData
 * object passed to the base, and the ExitCode and AssociatedData properties unwrap it. Without an
 * explicit code, ExitData reads ЄApplication.SuccessExitCode at construction, so the current
 * setting is used rather than the constant.
 */
#region Using Directives

using System;
using System.Security.Permissions;

#endregion



namespace ElementaryExtensions
{
	public class ЄAppExitException: ЄEscapeException
	{

		/// <summary>
		/// Marked serializable; it travels inside the exception as its associated data.
		/// </summary>
		[Serializable]
		private class ExitData
		{
			public int ExitCode;
			public Object AssociatedData;


			public ExitData() { ExitCode = ЄApplication.SuccessExitCode; }
			public ExitData(int nExitCode) { ExitCode = nExitCode; }
			public ExitData(Object obAssociatedData)
			{
				ExitCode = ЄApplication.SuccessExitCode;
				AssociatedData = obAssociatedData;
			}
			public ExitData(int nExitCode, Object obAssociatedData)
			{
				ExitCode = nExitCode;
				AssociatedData = obAssociatedData;
			}
		}


		static ЄAppExitException() { ЄLibrary.Access(); }


		public ЄAppExitException(): base(null, new ExitData()) { }

		public ЄAppExitException(String strMessage): base(strMessage, new ExitData()) { }

		public ЄAppExitException(
			String strMessage, Exception innerException
			): base(strMessage, innerException, new ExitData()) { }

		public ЄAppExitException(
			String strMessage, int nExitCode
			): base(strMessage, new ExitData(nExitCode)) { }

		public ЄAppExitException(
			String strMessage, Exception innerException, int nExitCode
			): base(strMessage, innerException, new ExitData(nExitCode)) { }

		public ЄAppExitException(int nExitCode): base(new ExitData(nExitCode)) { }

		public ЄAppExitException(Exception innerException)
			: base(innerException, new ExitData()) { }

		public ЄAppExitException(Exception innerException, int nExitCode)
			: base(innerException, new ExitData(nExitCode)) { }



		/// <summary>
		/// Overloads taking int win over Object for int arguments: new ЄAppExitException(3) sets
		/// ExitCode to 3, while new ЄAppExitException((object)3) keeps the success code and stores
		/// 3 as AssociatedData.
		/// </summary>
		public ЄAppExitException(Object obAssociatedData)
			: base(null, new ExitData(obAssociatedData)) { }

		public ЄAppExitException(String strMessage, Object obAssociatedData)
			: base(strMessage, new ExitData(obAssociatedData)) { }

		public ЄAppExitException(
			String strMessage, Exception innerException, Object obAssociatedData
			): base(strMessage, innerException, new ExitData(obAssociatedData)) { }

		public ЄAppExitException(
			String strMessage, int nExitCode, Object obAssociatedData
			): base(strMessage, new ExitData(nExitCode, obAssociatedData)) { }

		public ЄAppExitException(
			String strMessage, Exception innerException, int nExitCode, Object obAssociatedData
			): base(strMessage, innerException, new ExitData(nExitCode, obAssociatedData)) { }

		public ЄAppExitException(int nExitCode, Object obAssociatedData)
			: base(new ExitData(nExitCode, obAssociatedData)) { }

		public ЄAppExitException(Exception innerException, Object obAssociatedData)
			: base(innerException, new ExitData(obAssociatedData)) { }

		public ЄAppExitException(Exception innerException, int nExitCode, Object obAssociatedData)
			: base(innerException, new ExitData(nExitCode, obAssociatedData)) { }



		/// <summary>
		/// Formats with String.Format, so a bad format string raises FormatException here, and the
		/// exit code is the current success code.
		/// </summary>
		public static ЄAppExitException Create(String strMessageFmt, params Object[] aobParams)
			{ return new ЄAppExitException(String.Format(strMessageFmt, aobParams)); }



		/// <summary>
		/// The cast holds since every constructor passes an ExitData to the base.
		/// </summary>
		public int ExitCode { get { return ((ExitData) base.AssociatedData).ExitCode; } }
		/// <summary>
		/// Hides the base property, which holds the ExitData wrapper, and returns the caller's data
		/// from inside it.
		/// </summary>
		public new Object AssociatedData { get { return ((ExitData) base.AssociatedData).AssociatedData; } }
	}
}
