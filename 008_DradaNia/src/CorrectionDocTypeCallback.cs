namespace DradaNia
{
	/// <summary>
	/// Делегат обратного вызова для расширенного окна с поиском по виду документа.
	/// </summary>
	/// <param name="documentType">Вид документа.</param>
	public delegate void CorrectionDocTypeCallback(CorrectionDocumentType documentType);
}
