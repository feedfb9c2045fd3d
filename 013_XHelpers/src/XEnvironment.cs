namespace XHelpers
{
	/// <summary>
	/// Helper class for the current environment.
	/// </summary>
	public static class XEnvironment
	{
		/// <summary>
		/// Runs Library.Access() once, before this type is first used.
		/// </summary>
		static XEnvironment()
		{
			Library.Access();
		}
	}
}
