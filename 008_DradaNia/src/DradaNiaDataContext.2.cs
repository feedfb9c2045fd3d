namespace DradaNia
{
	/// <summary>
	/// The result of dbo.[DradaNia:GetUnboundDocumentTypes]: the same columns (Id, Name, IdStr) as
	/// <see cref="DradaNia_GetBoundDocumentTypesResult"/>.
	/// </summary>
	public class DradaNia_GetUnboundDocumentTypesResult : DradaNia_GetBoundDocumentTypesResult
	{
	}
}
