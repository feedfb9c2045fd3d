using ElementaryExtensions.Properties;

namespace ElementaryExtensions
{
	public static partial class ЄBeeper
	{
		// Возвращает или задаёт частоту сигнала стандартной длительности
		public static int NormalFrequency
		{
			get
			{
				lock (ЄRuntimeParametersAltering.SyncObject)
				{
					// Getters read Current under the shared settings lock, whereas setters write
					// through SetterWrapper into Altering, a different object.
					return sr_Settings.Current.NormalFrequency;
				}
			}
			set
			{
				sr_Settings.SetterWrapper.Invoke(() => sr_Settings.Altering.NormalFrequency = value);
			}
		}
		// Возвращает или задаёт длительность сигнала стандартной частоты
		public static int NormalDuration
		{
			get
			{
				lock (ЄRuntimeParametersAltering.SyncObject)
				{
					return sr_Settings.Current.NormalDuration;
				}
			}
			set
			{
				sr_Settings.SetterWrapper.Invoke(() => sr_Settings.Altering.NormalDuration = value);
			}
		}

		// Возвращает или задаёт значение, указывающее,
		// отключен ли сигнал по умолчанию (если поступает запрос на сигнал без уточняющего его параметра)
		public static bool Mute
		{
			get
			{
				lock (ЄRuntimeParametersAltering.SyncObject)
				{
					return sr_Settings.Current.Mute;
				}
			}
			set
			{
				sr_Settings.SetterWrapper.Invoke(() => sr_Settings.Altering.Mute = value);
			}
		}
	}
}
