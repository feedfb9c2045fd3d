using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace XHelpers
{
	/// <summary>
	/// Represents base disposable object. If the object type is marked as synchronously disposable only and
	/// the object was not disposed explicitly, exception is generated on finalization.
	/// </summary>
	public abstract class XDisposable: IDisposable
	{
		//
		// Construction/destruction.
		//
		#region Construction: constructors, static constructor is for call constructor during initialization
		static XDisposable()
		{
			Library.Access();
		}
		#endregion

		#region Destruction: Dispose() and finalizer
		~XDisposable()
		{
			// The barrier makes the finalizer thread read the latest _IsValid_ written by other
			// threads.
			Thread.MemoryBarrier();

			// An exception thrown from a finalizer ends the process, so a sync-only object that is
			// still valid is reported as a hard error.
			if( XType.IsMarkedWithAttribute( GetType(), typeof(XSyncOnlyDisposableAttribute) ) ) {
				// If object was disposed synchronously only, but was finalized, that means error.
				if( _IsValid_ ) throw XInvOpExceptionCreation.ObjectMustBeDisposedSynchronously( this );
			} else
				// Otherwise, dispose object asynchronously from finalizer.
				OnDispose( false );
		}

		/// <summary>
		/// Re-implemented IDisposable.Dispose(). Disposes instance synchronously (synchronous dispose).
		/// </summary>
		public void Dispose()
		{
			// OnDispose runs only while the object is valid, so a second call, or a call on an
			// object never validated, does nothing. The finally marks it invalid and suppresses
			// the finalizer even if OnDispose throws.
			if( _IsValid_ ) try {
				OnDispose( true );
			} finally {
				_IsValid_ = false;
				GC.SuppressFinalize( this );
			}
		}

		/// <summary>
		/// Dispose object for known interface. Null reference is allowed.
		/// </summary>
		public static void Dispose( IDisposable instance )
		{
			if( instance != null ) instance.Dispose();
		}

		/// <summary>
		/// Dispose object and set reference to null. If reference is null, does nothing.
		/// Useful for disposing proxy objects.
		/// </summary>
		public static void Dispose<T>( [Optional]ref T instance )
		{
			// A null reference is a no-op; a non-null value that does not implement IDisposable
			// throws ArgumentException.
			if( instance == null ) return;
			if( !( instance is IDisposable ) )
				throw new ArgumentException( String.Format( "Object type is not derived from \"{0}\" interface.", typeof(IDisposable) ) );

			// Save reference first in temporary variable, erase caller's reference then.
			IDisposable instanceI = (IDisposable)instance;
			// The caller's reference is cleared before Dispose, so it is already default even if
			// Dispose throws.
			instance = default(T);
			instanceI.Dispose();
		}

		// Inheritors implement this function instead of of public Dispose() method. It is called from both 
		// public Dispose() method and finalizer.
		protected abstract void OnDispose( bool synchronous );
		#endregion

		//
		// Validation and norestrictions support.
		//
		#region Validation and restriction support	
		/// <summary>
		/// Specifies whether this object is valid (was initialized or was not disposed).
		/// </summary>
		public bool IsValidDisposable { get { return _IsValid_; } }

		/// <summary>
		/// This method makes object valid (initialized or not disposed).
		/// </summary>
		public void ValidateDisposable()
		{
			// Until this is called, Dispose skips OnDispose and VerifyIsValidDisposable throws.
			_IsValid_ = true;
		}

		/// <summary>
		/// Verifies that this object instance is valid (was initialized or not disposed), otherwise throws.
		/// </summary>
		protected void VerifyIsValidDisposable()
		{
			if( !IsValidDisposable ) throw XInvOpExceptionCreation.Create( "Object of type \"{0}\" is not valid (was not initialized or has already been disposed).", GetType() );
		}
		#endregion

		#region Private fields
		private bool _IsValid_ = false; // Specifies whether object is valid for using. Chaned by ValdiateDisposable and Dispose methods.
		#endregion
	}
}
