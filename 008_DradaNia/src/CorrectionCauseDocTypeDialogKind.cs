namespace DradaNia
{
	/// <summary>
	/// Вид диалога окна привязки документов к корректировкам начислений или наоборот.
	/// </summary>
	public enum CorrectionCauseDocTypeDialogKind
	{
		/// <summary>Диалог привязки документов к корректировкам начислений.</summary>
		Cause = 0,

		/// <summary>Диалог привязки корректировок начислений к документам.</summary>
		DocumentType = 1
	}
}
