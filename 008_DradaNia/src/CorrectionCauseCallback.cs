namespace DradaNia
{
	/// <summary>
	/// Делегат обратного вызова для расширенного окна с поиском по случаю корректировки начислений.
	/// </summary>
	/// <param name="cause">Случай корректировки начислений.</param>
	public delegate void CorrectionCauseCallback(CorrectionCause cause);
}
