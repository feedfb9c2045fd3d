/*
 * Writes a pair of neutral trace lines around a named block through the tracer from XDebug.Tracer:
 * the constructor prints the entry line at once, and the static Dispose prints the matching exit
 * line.
 */
using System;
using System.Reflection;

namespace XHelpers
{
	/// <summary>
	/// Performs block trace messages.
	/// </summary>
	internal class BlockTracer
	{
		private Tracer _Tracer_;
		private string _BlockName_;

		public BlockTracer( bool debug, string blockName )
		{
			_Tracer_ = XDebug.Tracer;
			_Tracer_.Print( XTraceMessageCategory.Neutral, "=== In \"{0}\": ===", blockName );
			_BlockName_ = blockName;
		}

		public BlockTracer( bool debug, string blockNameFmt, params object[] parameters )
			: this( debug, String.Format( blockNameFmt, parameters ) )
		{ }

		public BlockTracer( bool debug, MethodBase method )
			: this( debug, String.Format( "[{0}] {1}", method.DeclaringType, method ) )
		{ }

		/// <summary>
		/// Null is allowed, so callers may pass a block tracer that was never created.
		/// </summary>
		public static void Dispose( BlockTracer instance )
		{
			if( instance != null ) instance.DoDispose();
		}

		private void DoDispose()
		{
			_Tracer_.Print( XTraceMessageCategory.Neutral, "=== Out of \"{0}\". ===", _BlockName_ );
		}
	}
}
