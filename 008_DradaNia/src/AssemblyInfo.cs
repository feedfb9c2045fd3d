namespace DradaNia
{
	internal static class AssemblyInfo
	{
		public const string Title = "Мастер корректировки начислений";
		public const string VersionString = "2009.11.6.8";
		public const string ProductName = "Подсистема корректировки начислений задачи расчёта квартирной платы";
		public const string Description = "Программа «DradaNia» предназначена для конфигурирования подсистемы корректировки начислений.";
		public const string CompanyName = "«МУП RALLARIO» (г.Воронеж)";
		public const string Copyright = "© «МУП RALLARIO», Galdetro С.Ю.";
		public const string ExtendedTitle = "Мастер корректировки начислений (Debug)";
		public const string ConfigurationName = "Debug";
		public const string FileVersionString = "2009.11.6.8";
	}
}
