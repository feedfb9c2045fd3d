/*
 * A disposable scope that shows the wait cursor and, on Dispose, restores the cursor override that
 * was active before, which may be null.
 */
using System;

using System.Windows.Input;

namespace XHelpers
{
	public class XWaitCursor : IDisposable
	{
		private Cursor _SavedCursor_;

		public XWaitCursor()
		{
			XProgram.VerifyIsInMainThread();

			_SavedCursor_ = XCursor.SetWait();
		}

		void IDisposable.Dispose()
		{
			XProgram.VerifyIsInMainThread();

			XCursor.Override(_SavedCursor_);
		}

		static XWaitCursor()
		{
			Library.Access();
		}
	}
}
