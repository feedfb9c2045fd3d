/*
 * Gives typed C# access to a fixed set of stored procedures through LINQ to SQL. Each wrapper
 * passes its arguments to the procedure named in its FunctionAttribute and returns either the
 * integer RETURN value or a one-pass row set. For parameters declared with ref, the wrapper copies
 * the procedure's output value back into the caller's variable after the call. The four result
 * classes describe the row shapes that the query procedures return, and the mapper fills their
 * private fields by column name. Every constructor runs the OnCreated hook after the base
 * DataContext is set up.
 */
namespace DradaNia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="test")]
	public partial class DradaNiaDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Shared by every instance made without an explicit mapping source. It reads mapping from
		/// the attributes on this class and its result classes, so renaming a Storage field or
		/// changing a DbType here changes how rows and parameters are bound.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Partial method hook. Under C# partial-method rules, each OnCreated() call compiles to
		/// nothing unless another part of this class supplies a body.
		/// </summary>
		partial void OnCreated();
		
    /// <summary>
    /// Takes its connection string from the application settings entry testConnectionString, so the
    /// target database is chosen by configuration rather than by the caller.
    /// </summary>
    public DradaNiaDataContext() : 
    base(global::DradaNia.Properties.Settings.Default.testConnectionString, mappingSource) {
    	OnCreated();
    }
		
    /// <summary>
    /// The string is handed to DataContext as a connection string, or as a database file path as
    /// DataContext allows; no connection is opened until the first query or procedure call.
    /// </summary>
    public DradaNiaDataContext(string connection) : 
    base(connection, mappingSource) {
    	OnCreated();
    }
		
    /// <summary>
    /// Uses an existing connection object. If the connection is closed, DataContext opens it for
    /// each command as needed; if it is already open, DataContext leaves it open.
    /// </summary>
    public DradaNiaDataContext(System.Data.IDbConnection connection) : 
    base(connection, mappingSource) {
    	OnCreated();
    }
		
    /// <summary>
    /// The mappingSource parameter shadows the static field of the same name, so the caller's
    /// mapping is used instead of the shared attribute mapping.
    /// </summary>
    public DradaNiaDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
    base(connection, mappingSource) {
    	OnCreated();
    }
		
    /// <summary>
    /// Same as the string overload with a custom mapping, but built on an existing connection; the
    /// parameter again takes precedence over the static mapping field.
    /// </summary>
    public DradaNiaDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
    base(connection, mappingSource) {
    	OnCreated();
    }
		
    /// <summary>
    /// Sends causeId as input and causeName as an input-output value. After the call, the caller's
    /// causeName holds whatever the procedure left in that parameter. The int result is the
    /// procedure's RETURN value.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:AcceptCauseName]")]
    public int DradaNia_AcceptCauseName([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> causeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseName", DbType="NVarChar(100)")] ref string causeName)
    {
        // ExecuteMethodCall reads the Function and Parameter attributes of the current method,
        // binds the arguments in declaration order, and runs the procedure at once. ref arguments
        // are passed as input-output parameters.
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), causeId, causeName);
        // GetParameterValue takes a zero-based position in this method's parameter list: causeId
        // is 0 and causeName is 1. Reordering the parameters without updating this index would
        // read the wrong value.
        causeName = ((string)(result.GetParameterValue(1)));
        return ((int)(result.ReturnValue));
    }
		
    /// <summary>
    /// Passes the four parts of a version number as separate ints. For example, VersionString
    /// 2009.11.6.8 would become major 2009, minor 11, buildNumber 6 and revision 8. Only the RETURN
    /// value comes back, so the caller must interpret the outcome from that int.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:VerifyAppVersion]")]
    public int DradaNia_VerifyAppVersion([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Major", DbType="Int")] System.Nullable<int> major, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Minor", DbType="Int")] System.Nullable<int> minor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BuildNumber", DbType="Int")] System.Nullable<int> buildNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Revision", DbType="Int")] System.Nullable<int> revision)
    {
        // This call has no ref parameters, so nothing is copied back and the procedure's outputs
        // are limited to its RETURN value.
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), major, minor, buildNumber, revision);
        return ((int)(result.ReturnValue));
    }
	
    /// <summary>
    /// Both parameters are input-output. The caller can pass null for each and read the values the
    /// procedure sets after the call. isUserInSysadminRole remains nullable because the Bit
    /// parameter may come back as NULL.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:AcceptConnection]")]
    public int DradaNia_AcceptConnection([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserName", DbType="NVarChar(100)")] ref string userName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsUserInSysadminRole", DbType="Bit")] ref System.Nullable<bool> isUserInSysadminRole)
    {
        // Arguments bind in declaration order: userName at position 0 and isUserInSysadminRole at
        // position 1. These positions are what the two reads below depend on.
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userName, isUserInSysadminRole);
        userName = ((string)(result.GetParameterValue(0)));
        // The value is cast to bool?, so a NULL output becomes null rather than raising an
        // exception. A caller testing it must handle the null case separately from false.
        isUserInSysadminRole = ((System.Nullable<bool>)(result.GetParameterValue(1)));
        return ((int)(result.ReturnValue));
    }
		
    /// <summary>
    /// Works like DradaNia_AcceptCauseName, but for a document type. documentTypeName at position 1
    /// is the only value copied back.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:AcceptDocumentTypeName]")]
    public int DradaNia_AcceptDocumentTypeName([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocumentTypeId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> documentTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocumentTypeName", DbType="NVarChar(100)")] ref string documentTypeName)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), documentTypeId, documentTypeName);
        documentTypeName = ((string)(result.GetParameterValue(1)));
        return ((int)(result.ReturnValue));
    }
	
    /// <summary>
    /// causeId is input-output, so the procedure can return the new cause's identifier in it.
    /// errorMessage, limited by the NVarChar(512) parameter, carries any text the procedure
    /// reports. The int result is the RETURN value.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:AddCause]")]
    public int DradaNia_AddCause([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseId", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> causeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseName", DbType="NVarChar(100)")] string causeName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CountersRelated", DbType="Bit")] System.Nullable<bool> countersRelated, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="NVarChar(512)")] ref string errorMessage)
    {
        // The positions here are causeId 0, causeName 1, countersRelated 2 and errorMessage 3.
        // Only positions 0 and 3 are ref parameters and are read back.
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), causeId, causeName, countersRelated, errorMessage);
        // After this line the caller's causeId reflects the procedure's output. It may be null if
        // the procedure leaves the parameter NULL.
        causeId = ((System.Nullable<System.Guid>)(result.GetParameterValue(0)));
        // Position 3 is errorMessage. Reading position 2 instead would return the countersRelated
        // input, not the message.
        errorMessage = ((string)(result.GetParameterValue(3)));
        return ((int)(result.ReturnValue));
    }
		
    /// <summary>
    /// Both identifiers are input only. The only values returned are errorMessage at position 2 and
    /// the RETURN code.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:AddCauseDoctypeCorrespondence]")]
    public int DradaNia_AddCauseDoctypeCorrespondence([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> causeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocumentTypeId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> documentTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="NVarChar(512)")] ref string errorMessage)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), causeId, documentTypeId, errorMessage);
        errorMessage = ((string)(result.GetParameterValue(2)));
        return ((int)(result.ReturnValue));
    }
		
    /// <summary>
    /// Follows the same pattern as DradaNia_AddCause but has no countersRelated flag. Because of
    /// that, errorMessage sits at position 2 instead of 3.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:AddDocumentType]")]
    public int DradaNia_AddDocumentType([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocumentTypeId", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> documentTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocumentTypeName", DbType="NVarChar(100)")] string documentTypeName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="NVarChar(512)")] ref string errorMessage)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), documentTypeId, documentTypeName, errorMessage);
        documentTypeId = ((System.Nullable<System.Guid>)(result.GetParameterValue(0)));
        errorMessage = ((string)(result.GetParameterValue(2)));
        return ((int)(result.ReturnValue));
    }
		
    /// <summary>
    /// Has the same parameter layout as DradaNia_AddCauseDoctypeCorrespondence: two identifiers as
    /// input and errorMessage at position 2 copied back.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:BindDocumentType]")]
    public int DradaNia_BindDocumentType([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> causeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocumentTypeId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> documentTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="NVarChar(512)")] ref string errorMessage)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), causeId, documentTypeId, errorMessage);
        errorMessage = ((string)(result.GetParameterValue(2)));
        return ((int)(result.ReturnValue));
    }
		
    /// <summary>
    /// percental and affectsUnits are sent as nullable Bit values, so passing null sends SQL NULL
    /// rather than false. errorMessage at position 3 is the only output that is read.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:ExcludeCause]")]
    public int DradaNia_ExcludeCause([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> causeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Percental", DbType="Bit")] System.Nullable<bool> percental, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AffectsUnits", DbType="Bit")] System.Nullable<bool> affectsUnits, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="NVarChar(512)")] ref string errorMessage)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), causeId, percental, affectsUnits, errorMessage);
        errorMessage = ((string)(result.GetParameterValue(3)));
        return ((int)(result.ReturnValue));
    }
		
    /// <summary>
    /// Returns an ISingleResult whose rows are materialized into DradaNia_GetActiveCausesResult. In
    /// LINQ to SQL, the sequence can be enumerated only once. Calling ToList() on it keeps the rows
    /// available for more than one pass.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:GetActiveCauses]")]
    public ISingleResult<DradaNia_GetActiveCausesResult> DradaNia_GetActiveCauses([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Percental", DbType="Bit")] System.Nullable<bool> percental, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AffectsUnits", DbType="Bit")] System.Nullable<bool> affectsUnits)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), percental, affectsUnits);
        // The row set is read lazily as the caller enumerates it. The connection therefore stays
        // in use until enumeration finishes or the result is disposed.
        return ((ISingleResult<DradaNia_GetActiveCausesResult>)(result.ReturnValue));
    }
		
    /// <summary>
    /// Takes one cause identifier and yields rows shaped like DradaNia_GetBoundDocumentTypesResult.
    /// This wrapper has the same one-pass enumeration rule as the other query wrappers.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:GetBoundDocumentTypes]")]
    public ISingleResult<DradaNia_GetBoundDocumentTypesResult> DradaNia_GetBoundDocumentTypes([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> causeId)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), causeId);
        return ((ISingleResult<DradaNia_GetBoundDocumentTypesResult>)(result.ReturnValue));
    }
		
    /// <summary>
    /// Has the same two filter flags as DradaNia_GetActiveCauses and the same row shape, but the
    /// rows are materialized into DradaNia_GetCandidateCausesResult.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:GetCandidateCauses]")]
    public ISingleResult<DradaNia_GetCandidateCausesResult> DradaNia_GetCandidateCauses([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Percental", DbType="Bit")] System.Nullable<bool> percental, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AffectsUnits", DbType="Bit")] System.Nullable<bool> affectsUnits)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), percental, affectsUnits);
        return ((ISingleResult<DradaNia_GetCandidateCausesResult>)(result.ReturnValue));
    }
		
    /// <summary>
    /// serviceId is declared Char(4), so a value longer than four characters does not fit the
    /// parameter. Rows come back as DradaNia_GetCausesResult.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:GetCauses]")]
    public ISingleResult<DradaNia_GetCausesResult> DradaNia_GetCauses([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ServiceId", DbType="Char(4)")] string serviceId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Percental", DbType="Bit")] System.Nullable<bool> percental, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AffectsUnits", DbType="Bit")] System.Nullable<bool> affectsUnits)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), serviceId, percental, affectsUnits);
        return ((ISingleResult<DradaNia_GetCausesResult>)(result.ReturnValue));
    }
		
    /// <summary>
    /// Counterpart of DradaNia_GetBoundDocumentTypes with the same input, yielding
    /// DradaNia_GetUnboundDocumentTypesResult rows.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:GetUnboundDocumentTypes]")]
    public ISingleResult<DradaNia_GetUnboundDocumentTypesResult> DradaNia_GetUnboundDocumentTypes([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> causeId)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), causeId);
        return ((ISingleResult<DradaNia_GetUnboundDocumentTypesResult>)(result.ReturnValue));
    }
		
    /// <summary>
    /// Has the same parameter layout as DradaNia_ExcludeCause: an identifier, two nullable flags
    /// and errorMessage at position 3.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:IncludeCause]")]
    public int DradaNia_IncludeCause([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> causeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Percental", DbType="Bit")] System.Nullable<bool> percental, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AffectsUnits", DbType="Bit")] System.Nullable<bool> affectsUnits, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="NVarChar(512)")] ref string errorMessage)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), causeId, percental, affectsUnits, errorMessage);
        errorMessage = ((string)(result.GetParameterValue(3)));
        return ((int)(result.ReturnValue));
    }
		
    /// <summary>
    /// Has the same positions as DradaNia_AddCause, but causeId is input only here. Only
    /// errorMessage at position 3 is copied back to the caller.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:ModifyCause]")]
    public int DradaNia_ModifyCause([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> causeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseName", DbType="NVarChar(100)")] string causeName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CountersRelated", DbType="Bit")] System.Nullable<bool> countersRelated, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="NVarChar(512)")] ref string errorMessage)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), causeId, causeName, countersRelated, errorMessage);
        errorMessage = ((string)(result.GetParameterValue(3)));
        return ((int)(result.ReturnValue));
    }
		
    /// <summary>
    /// Has the same layout as DradaNia_AddDocumentType, except documentTypeId is input only.
    /// errorMessage at position 2 is the only value returned.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:ModifyDocumentType]")]
    public int DradaNia_ModifyDocumentType([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocumentTypeId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> documentTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocumentTypeName", DbType="NVarChar(100)")] string documentTypeName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="NVarChar(512)")] ref string errorMessage)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), documentTypeId, documentTypeName, errorMessage);
        errorMessage = ((string)(result.GetParameterValue(2)));
        return ((int)(result.ReturnValue));
    }
		
    /// <summary>
    /// Has the smallest layout among these wrappers: the identifier at position 0 and errorMessage
    /// at position 1 read back.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:RemoveCause]")]
    public int DradaNia_RemoveCause([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> causeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="NVarChar(512)")] ref string errorMessage)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), causeId, errorMessage);
        errorMessage = ((string)(result.GetParameterValue(1)));
        return ((int)(result.ReturnValue));
    }
		
    /// <summary>
    /// Mirrors DradaNia_RemoveCause for document types, reading errorMessage from position 1.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:RemoveDocumentType]")]
    public int DradaNia_RemoveDocumentType([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocumentTypeId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> documentTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="NVarChar(512)")] ref string errorMessage)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), documentTypeId, errorMessage);
        errorMessage = ((string)(result.GetParameterValue(1)));
        return ((int)(result.ReturnValue));
    }
		
    /// <summary>
    /// Has the same layout as DradaNia_BindDocumentType: two input identifiers and errorMessage at
    /// position 2.
    /// </summary>
    [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.[DradaNia:UnbindDocumentType]")]
    public int DradaNia_UnbindDocumentType([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CauseId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> causeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocumentTypeId", DbType="UniqueIdentifier")] System.Nullable<System.Guid> documentTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ErrorMessage", DbType="NVarChar(512)")] ref string errorMessage)
    {
        IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), causeId, documentTypeId, errorMessage);
        errorMessage = ((string)(result.GetParameterValue(2)));
        return ((int)(result.ReturnValue));
    }
	}
	
	/// <summary>
	/// Each instance holds one row from DradaNia_GetActiveCauses. The mapper creates it with the
	/// parameterless constructor and then fills the columns by matching the column names to these
	/// properties.
	/// </summary>
	public class DradaNia_GetActiveCausesResult
	{
		
		private System.Guid _Id;
		
		private string _Name;
		
		private bool _CountersRelated;
		
		public DradaNia_GetActiveCausesResult()
		{
		}
		
		/// <summary>
		/// Storage names the private field, so LINQ to SQL writes the column value directly into
		/// _Id and skips the setter. A NOT NULL uniqueidentifier maps to a non-nullable Guid.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// The setter assigns only when the value differs. Nothing else happens on change,
				// so setting the same value twice has no effect.
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column. Name is therefore expected to hold a string
		/// of up to 100 characters rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountersRelated", DbType="Bit NOT NULL")]
		public bool CountersRelated
		{
			get
			{
				return this._CountersRelated;
			}
			set
			{
				if ((this._CountersRelated != value))
				{
					this._CountersRelated = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Holds one row from DradaNia_GetBoundDocumentTypes. It pairs Id and Name with an extra IdStr
	/// column.
	/// </summary>
	public class DradaNia_GetBoundDocumentTypesResult
	{
		
		private System.Guid _Id;
		
		private string _Name;
		
		private string _IdStr;
		
		public DradaNia_GetBoundDocumentTypesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike Id, this column allows NULL, so IdStr may be null. Char(36) is fixed-length, so a
		/// shorter stored value comes back padded with spaces to 36 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdStr", DbType="Char(36)")]
		public string IdStr
		{
			get
			{
				return this._IdStr;
			}
			set
			{
				if ((this._IdStr != value))
				{
					this._IdStr = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Has the same three columns and mapping rules as DradaNia_GetActiveCausesResult, but is
	/// filled by DradaNia_GetCandidateCauses.
	/// </summary>
	public class DradaNia_GetCandidateCausesResult
	{
		
		private System.Guid _Id;
		
		private string _Name;
		
		private bool _CountersRelated;
		
		public DradaNia_GetCandidateCausesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountersRelated", DbType="Bit NOT NULL")]
		public bool CountersRelated
		{
			get
			{
				return this._CountersRelated;
			}
			set
			{
				if ((this._CountersRelated != value))
				{
					this._CountersRelated = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Holds one row from DradaNia_GetCauses. Its column layout matches
	/// DradaNia_GetBoundDocumentTypesResult: Id, Name and a nullable IdStr.
	/// </summary>
	public class DradaNia_GetCausesResult
	{
		
		private System.Guid _Id;
		
		private string _Name;
		
		private string _IdStr;
		
		public DradaNia_GetCausesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}
		
		/// <summary>
		/// Same as the IdStr column above: nullable and fixed-length Char(36). Callers that compare
		/// it with another string should allow for null and for trailing padding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdStr", DbType="Char(36)")]
		public string IdStr
		{
			get
			{
				return this._IdStr;
			}
			set
			{
				if ((this._IdStr != value))
				{
					this._IdStr = value;
				}
			}
		}
	}
}
