/*
 * Declares the contract of a runtime parameter set and the callback type that wraps its property
 * setters.
 */
using System;

namespace ElementaryExtensions
{
	delegate void RuntimeParametersAlteringCallback( bool bAlterCorrelated );

	/// <summary>
	/// Runs the setter at once inside a scope, or inside a scope of its own that applies it.
	/// </summary>
	public delegate void ЄRTPropertySetterWrapperCallback( ЄSimpleCallback valueSetterCallback );

	// ------------------------------------------------------------------------

	public interface ЄIRuntimeParameters: ICloneable
	{
		/// <summary>
		/// ApplyChanges calls this on every altering copy before committing any; a throw here stops
		/// the commit.
		/// </summary>
		void Verify();
	}
}
