using System.IO;
using System.Windows.Input;

namespace XHelpers
{
	public static class XCursor
	{
		/*
		 * Returns the cursor currently overriding the mouse cursor (or null).
		 */
		public static Cursor Current
		{
			get
			{
				// The override is read on the main thread. Null means no override is active.
				return XDispatcher.Synchronize<Cursor>(delegate()
				{
					return Mouse.OverrideCursor;
				});
			}
		}

		/*
		 * XCursor.SetWait() turns on the busy (wait) mouse cursor.
		 */

		public static Cursor SetWait()
		{
			return Override(Cursors.Wait);
		}

		/*
		 * XCursor.Reset() resets the mouse cursor to the default shape.
		 */

		public static Cursor Reset()
		{
			return Override(null);
		}

		/*
		 * Overrides the mouse cursor with 'cursor'. Use null to disable
		 * cursor's override mechanism. The previously set cursor or null
		 * (none set) is returned.
		 */

		public static Cursor Override(Cursor cursor)
		{
			// Reading the old cursor and setting the new one happen in a single main-thread call,
			// so the returned value is exactly what this call replaced. Pass it back to Override
			// to undo the change.
			return
			  XDispatcher.Synchronize<Cursor>(delegate() {
				Cursor oldCursor = Mouse.OverrideCursor;
				Mouse.OverrideCursor = cursor;
				return oldCursor;
			});
		}

		/*
		 * Creates a cursor object from the contents of the buffer pointed
		 * by 'buffer'.
		 */

		public static Cursor Create(byte[] buffer)
		{
			// A null buffer makes MemoryStream throw ArgumentNullException. The stream is disposed
			// as soon as the Cursor constructor returns.
			using (MemoryStream m = new MemoryStream(buffer))
				return new Cursor(m);
		}

		static XCursor()
		{
			Library.Access();
		}
	}
}
