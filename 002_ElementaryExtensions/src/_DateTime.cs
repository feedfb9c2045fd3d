using System;

namespace ElementaryExtensions
{
	public static class ЄDateTime
	{
		static ЄDateTime()
		{
			ЄLibrary.Access();
		}

		public static long TicksToMilliseconds(long ticks)
		{
			return ticks / TimeSpan.TicksPerMillisecond;
		}

		public static long MillisecondsToTicks(long milliseconds)
		{
			return checked(milliseconds * TimeSpan.TicksPerMillisecond);
		}

		public static long ElapsedMilliseconds(DateTime dtSince)
		{
			return ElapsedMilliseconds(dtSince, DateTime.Now);
		}

		public static long ElapsedMilliseconds(DateTime dtFrom, DateTime dtTo)
		{
			return TicksToMilliseconds((dtTo - dtFrom).Ticks);
		}
	}
}
