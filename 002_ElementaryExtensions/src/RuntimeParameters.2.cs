using System;
using System.Collections.Generic;
using System.Threading;

namespace ElementaryExtensions
{
	/// <summary>
	/// An untyped view, so one scope can verify, commit and discard containers of any parameter
	/// type.
	/// </summary>
	internal interface IRuntimeParametersContainer
	{
		void Verify();
		void Commit();
		void Discard();
	}

	// ------------------------------------------------------------------------

	/// <summary>
	/// Holds the runtime parameters of a class: <see cref="Current"/> is the live object; inside an
	/// <see cref="ЄRuntimeParametersAltering"/> scope the setters write to <see cref="Altering"/>, a copy that
	/// <see cref="ЄRuntimeParametersAltering.ApplyChanges()"/> verifies and commits.
	/// </summary>
	public class ЄRuntimeParametersContainer<T> : IRuntimeParametersContainer
		where T : class, ЄIRuntimeParameters, new()
	{
		private T i_Current = new T();
		private T i_Altering;
		private readonly ЄSimpleCallback i_CommittedTrigger;

		public ЄRuntimeParametersContainer() { }

		public ЄRuntimeParametersContainer( ЄSimpleCallback committedTrigger )
		{
			i_CommittedTrigger = committedTrigger;
		}

		/// <summary>The parameters in force.</summary>
		public T Current
		{
			get { return i_Current; }
		}

		/// <summary>The parameters being altered in the current <see cref="ЄRuntimeParametersAltering"/> scope.</summary>
		public T Altering
		{
			get
			{
				lock( ЄRuntimeParametersAltering.SyncObject )
				{
					ЄRuntimeParametersAltering.VerifyIsInScope();
					if( i_Altering == null )
					{
						// The first access in a scope clones Current and registers the container.
						// Later setters in the same scope edit that same copy.
						i_Altering = (T) i_Current.Clone();
						ЄRuntimeParametersAltering.Register( this );
					}
					return i_Altering;
				}
			}
		}

		internal T AlteringOrCurrent
		{
			get { return i_Altering ?? i_Current; }
		}

		/// <summary>
		/// Runs a property setter: inside an altering scope the value waits for
		/// <see cref="ЄRuntimeParametersAltering.ApplyChanges()"/>; outside, it is verified and applied at once.
		/// </summary>
		public ЄRTPropertySetterWrapperCallback SetterWrapper
		{
			get
			{
				return delegate( ЄSimpleCallback valueSetterCallback )
				{
					lock( ЄRuntimeParametersAltering.SyncObject )
					{
						// Outside a scope the setter opens its own, so a single assignment is
						// verified and committed at once.
						if( ЄRuntimeParametersAltering.IsInScope )
							valueSetterCallback();
						else
							using( new ЄRuntimeParametersAltering() )
							{
								valueSetterCallback();
								ЄRuntimeParametersAltering.ApplyChanges();
							}
					}
				};
			}
		}

		void IRuntimeParametersContainer.Verify()
		{
			if( i_Altering != null ) i_Altering.Verify();
		}

		void IRuntimeParametersContainer.Commit()
		{
			if( i_Altering == null ) return;
			// Swaps the reference instead of copying, so a reader holding the old Current keeps a
			// consistent old set.
			i_Current = i_Altering;
			i_Altering = null;
			if( i_CommittedTrigger != null ) i_CommittedTrigger();
		}

		void IRuntimeParametersContainer.Discard()
		{
			i_Altering = null;
		}
	}

	// ------------------------------------------------------------------------

	/// <summary>
	/// A scope in which runtime parameters are altered together; <see cref="ApplyChanges()"/> verifies
	/// and commits them, disposing the scope discards what was not applied. Scopes nest.
	/// </summary>
	public sealed class ЄRuntimeParametersAltering : IDisposable
	{
		private static readonly object sr_SyncObject = new object();
		private static readonly List<IRuntimeParametersContainer> sr_Altered = new List<IRuntimeParametersContainer>();
		private static int s_nDepth;
		private bool i_bDisposed;

		public static object SyncObject
		{
			get { return sr_SyncObject; }
		}

		internal static bool IsInScope
		{
			get { lock( sr_SyncObject ) return s_nDepth > 0 && Monitor.IsEntered( sr_SyncObject ); }
		}

		public ЄRuntimeParametersAltering()
		{
			// The lock is held for the whole life of the scope. Dispose must therefore run on the
			// same thread, and other threads wait until the scope ends.
			Monitor.Enter( sr_SyncObject );
			s_nDepth++;
		}

		internal static void VerifyIsInScope()
		{
			if( !IsInScope )
				throw new InvalidOperationException( "Runtime parameters can be altered only inside an ЄRuntimeParametersAltering scope." );
		}

		internal static void Register( IRuntimeParametersContainer container )
		{
			if( !sr_Altered.Contains( container ) ) sr_Altered.Add( container );
		}

		/// <summary>The parameters as they will be after the changes of the current scope are applied.</summary>
		public static T GetExpectedParameters<T>( ЄRuntimeParametersContainer<T> container )
			where T : class, ЄIRuntimeParameters, new()
		{
			lock( sr_SyncObject )
				return (T) container.AlteringOrCurrent.Clone();
		}

		/// <summary>
		/// Verifies every altered parameter set (nothing is committed when one is refused), commits them
		/// and runs their committed triggers.
		/// </summary>
		public static void ApplyChanges()
		{
			lock( sr_SyncObject )
			{
				VerifyIsInScope();
				IRuntimeParametersContainer[] altered = sr_Altered.ToArray();
				// Every set is verified before any is committed. A refusal throws with nothing
				// committed, and the list stays for Dispose to discard.
				foreach( IRuntimeParametersContainer container in altered ) container.Verify();
				sr_Altered.Clear();
				// Committed triggers run while the lock is still held.
				foreach( IRuntimeParametersContainer container in altered ) container.Commit();
			}
		}

		public void Dispose()
		{
			// Without this guard, a second Dispose would decrement the depth and exit the monitor
			// twice.
			if( i_bDisposed ) return;
			i_bDisposed = true;
			// Only the outermost scope discards, so an inner scope keeps changes that the outer
			// one can still apply.
			if( --s_nDepth == 0 )
			{
				foreach( IRuntimeParametersContainer container in sr_Altered ) container.Discard();
				sr_Altered.Clear();
			}
			Monitor.Exit( sr_SyncObject );
		}
	}
}
