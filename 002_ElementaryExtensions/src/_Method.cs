using System.Reflection;

namespace ElementaryExtensions
{
	public static class ЄMethod
	{
		static ЄMethod()
		{
			ЄLibrary.Access();
		}

		public static string FullName(MethodBase method)
		{
			ЄArgCheck.VerifyNotNull(method);

			return string.Format("{0}.{1}", method.DeclaringType, method.Name);
		}
	}
}
