/*
 * Atomically nulls a reference and returns its prior value, so only one racing caller gets it.
 */
using System.Threading;

namespace XHelpers
{
	public static class XInterlocked
	{
		static XInterlocked()
		{
			Library.Access();
		}

		public static T NullExchange<T>( ref T target )
			where T : class
		{
			return Interlocked.Exchange<T>( ref target, null );
		}
	}
}
