namespace XHelpers.Linq
{
	#region Using directives

	using System;
	using System.Data.Linq;
	using System.Data.SqlClient;
	using System.Runtime.CompilerServices;

	#endregion

	/// <summary>
	/// Base class for entity data context connector.
	/// Provide general connector operations.
	/// </summary>
	/// <typeparam name="TDataContext">
	/// Type of entity data context.
	/// </typeparam>
	public abstract class XDatabaseConnector<TDataContext>
		where TDataContext : DataContext
	{
		// Connection properties.
		// These have no sense if connection is established.
		private string _ServerName_;
		private string _DatabaseName_;
		private string _UserLogName_;
		private string _UserPassword_;
		private string _ApplicationName_;
		private bool _IntegratedSecutity_;
		private bool _UseConnectionPool_;

		// Connection state attributes.
		private bool _IsConnectionBlocked_;

		// Connected data context.
		private TDataContext _Database_;


		/// <summary>
		/// Runs Library.Access once for each closed generic type. It runs before the first instance
		/// is created or any static member of that type is used.
		/// </summary>
		static XDatabaseConnector()
		{
			Library.Access();
		}


		// Read/write properties.

		/// <summary>
		/// Gets/sets name of server.
		/// </summary>
		/// <value>
		/// Default value is <see langword="null"/>.
		/// May not be modified if connection is established.
		/// </value>
		public string ServerName
		{
			get { return _ServerName_; }
			set
			{
				// Every connection property setter starts with this check, so the values used to
				// build the connection string cannot change while a context is held.
				VerifyIsNotConnected();
				_ServerName_ = value;
			}
		}

		/// <summary>
		/// Gets/sets name of database (catalog).
		/// </summary>
		/// <value>
		/// Default value is null.
		/// May not be modified if connection is established.
		/// </value>
		public string DatabaseName
		{
			get { return _DatabaseName_; }
			set
			{
				VerifyIsNotConnected();
				_DatabaseName_ = value;
			}
		}

		/// <summary>
		/// Gets/sets whether to use integrated (Windows) security to log
		/// into database or not.
		/// </summary>
		/// <value>
		/// Default value is <see langword="false"/>.
		/// May not be modified if connection is established.
		/// </value>
		public bool IntegratedSecutity
		{
			get { return _IntegratedSecutity_; }
			set
			{
				VerifyIsNotConnected();
				// The assignment inside the condition stores the new flag first, and the body runs
				// only when integrated security is turned on. It keeps an explicit login name,
				// falls back to the domain user name, and drops the password. Turning the flag off
				// changes neither value.
				if (_IntegratedSecutity_ = value)
				{
					_UserLogName_ = _UserLogName_ ?? XEnvironment.DomainUserName;
					_UserPassword_ = null;
				}
			}
		}

		/// <summary>
		/// Gets/sets name of user which is logged to database.
		/// </summary>
		/// <value>
		/// Default value is <see langword="null"/>; when
		/// <see cref="IntegratedSecutity"/> is turned on and no name is set,
		/// value of <see cref="XEnvironment.DomainUserName"/> property is taken.
		/// Can be null if <see cref="IntegratedSecutity"/> is <see langword="true"/>.
		/// May not be modified if connection is established.
		/// </value>
		public string UserLogName
		{
			get { return _UserLogName_; }
			set
			{
				VerifyIsNotConnected();
				_UserLogName_ = value;
			}
		}

		/// <summary>
		/// Gets/sets password of user which is logged to database.
		/// </summary>
		/// <value>
		/// Default value is <see langword="null"/>.
		/// Can be null if <see cref="IntegratedSecutity"/> is
		/// <see langword="true"/> or <see cref="UserLogName"/> is
		/// <see langword="null"/>.
		/// May not be modified if connection is established.
		/// </value>
		public string UserPassword
		{
			get { return _UserPassword_; }
			set
			{
				VerifyIsNotConnected();
				_UserPassword_ = value;
			}
		}

		/// <summary>
		/// Gets/sets name of client application to be passed to
		/// <see cref="SqlConnection"/>.
		/// </summary>
		/// <value>
		/// Default value is <see langword="null"/>, which means that value of
		/// <see cref="XProgram.SimpleName"/> property is used.
		/// May not be modified if connection is established.
		/// </value>
		public string ApplicationName
		{
			get { return _ApplicationName_; }
			set
			{
				VerifyIsNotConnected();
				_ApplicationName_ = value;
			}
		}

		/// <summary>
		/// Gets/sets whether to use connection pooling or not.
		/// </summary>
		/// <value>
		/// Default value is <see langword="false"/>.
		/// May not be modified if connection is established.
		/// </value>
		public bool UseConnectionPool
		{
			get { return _UseConnectionPool_; }
			set
			{
				VerifyIsNotConnected();
				_UseConnectionPool_ = value;
			}
		}


		// Read-only properties.

		/// <summary>
		/// Gets value indicating whether database connection is
		/// already established or not.
		/// </summary>
		public bool IsConnected
		{
			// Connection state is only whether a context is held. The blocked flag is tracked
			// separately and does not affect this value.
			get { return _Database_ != null; }
		}

		/// <summary>
		/// Gets/sets value indicating whether to block operations with connected
		/// database or not.
		/// </summary>
		/// <value>
		/// Default value is <see langword="false"/>.
		/// Makes sense only if <see cref="IsConnected"/> is <see langword="true"/>.
		/// </value>
		public bool IsConnectionBlocked
		{
			get { return _IsConnectionBlocked_; }
			// Goes through BlockConnection, so setting this while disconnected throws, even when
			// the value is false.
			set { BlockConnection(value); }
		}

		/// <summary>
		/// Gets data context to operate with connected database.
		/// </summary>
		/// <value>
		/// Data context to operate with connected database.
		/// </value>
		/// <exception cref="InvalidOperationException">
		/// Database connection has not been established.
		/// -or-
		/// Database connection is blocked.
		/// </exception>
		public TDataContext Database
		{
			get
			{
				// Both the not-connected and the blocked case throw here, so a blocked connector
				// never hands out its context.
				VerifyConnectionState();
				return _Database_;
			}
		}


		/// <summary>
		/// Resets connection properties.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// Database connection has already been established.
		/// </exception>
		public void ResetConnectionProperties()
		{
			VerifyIsNotConnected();

			// Derived classes clear their own settings in ResetCustomProperties, which runs last.
			_ServerName_ = _DatabaseName_ = _UserLogName_ =
				_UserPassword_ = _ApplicationName_ = null;

			_IntegratedSecutity_ = false;

			ResetCustomProperties();
		}

		/// <summary>
		/// Verifies this instance connection properties.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// Property is not specified.
		/// </exception>
		public virtual void VerifyConnectionProperties()
		{
			if (String.IsNullOrEmpty(ServerName))
				throw XInvOpExceptionCreation.PropertyWasNotSpecified("ServerName");

			if (String.IsNullOrEmpty(DatabaseName))
				throw XInvOpExceptionCreation.PropertyWasNotSpecified("DatabaseName");

			// With integrated security the login name and password are not checked, because
			// ComposeConnectionString does not write them in that case.
			if (!IntegratedSecutity)
			{
				if (String.IsNullOrEmpty(UserLogName))
					throw XInvOpExceptionCreation.PropertyWasNotSpecified("UserLogName");

				// Only null is rejected here, so an empty password is accepted while an empty
				// login name is not.
				if (UserPassword == null)
					throw XInvOpExceptionCreation.PropertyWasNotSpecified("UserPassword");
			}
		}


		/// <summary>
		/// Connects to specified database.
		/// </summary>
		/// <exception cref="Exception">
		/// Connection establishment failed.
		/// </exception>
		public void Connect()
		{
			// Previous connection must be terminated before verifying properties.
			Disconnect();

			// ComposeConnectionString validates the properties, so a missing one throws before any
			// connection is opened. The base CreateDataContext throws NotSupportedException, so a
			// derived class must override it.
			TDataContext database = CreateDataContext(ComposeConnectionString());
			// The connection is opened before the hook runs, so OnEstablishConnection can already
			// query the database.
			database.Connection.Open();

			try
			{
				OnEstablishConnection(database);
			}
			catch
			{
				// Cleanup errors are swallowed so that the rethrow below carries the exception
				// from OnEstablishConnection. The hook is told that the establish step did not
				// complete.
				try { OnTerminateConnection(database, false); }
				catch { }

				try { database.Connection.Close(); }
				catch { }

				throw;
			}

			// The field is set only after the hook succeeds, so a failed Connect leaves
			// IsConnected false.
			_Database_ = database;
		}


		/// <summary>
		/// Disconnects database.
		/// </summary>
		/// <exception cref="Exception">
		/// Termination of connection failed.
		/// </exception>
		/// <remarks>
		/// Use <see cref="Disconnect(bool)"/> to handle cases when
		/// termination failed and continue execution.
		/// </remarks>
		public void Disconnect()
		{
			Disconnect(true);
		}

		/// <summary>
		/// Disconnects database.
		/// </summary>
		/// <param name="throwOnError">
		/// Whether to throw exceptions on database termination or not.
		/// </param>
		/// <returns>
		/// Is database disconnected without errors (<see langword="true"/>) or
		/// not (<see langword="false"/>).
		/// This value has sense even if <c>throwOnError == true</c>.
		/// </returns>
		/// <exception cref="Exception">
		/// Termination of connection failed and
		/// <paramref name="throwOnError"/> is <see langword="true"/>.
		/// </exception>
		public bool Disconnect(bool throwOnError)
		{
			// No error if not connected.
			if (!IsConnected) return true;

			// Store reference to database connection for reliable deallocation.
			System.Data.Common.DbConnection connection = _Database_.Connection;

			// Clear database fields before possible throwing of exception.
			TDataContext database = XOps.DefaultExchange(ref _Database_);
			// Cleared together with the context so that the next Connect starts unblocked.
			_IsConnectionBlocked_ = false;

			// Terminate and deallocate connection.
			Exception error = null;
			// Each step runs even if the one before it failed. Only the first exception is kept,
			// so a hook failure hides a later Close failure.
			try { OnTerminateConnection(database, true); }
			catch (Exception e) { error = e; }
			try { connection.Close(); }
			catch (Exception e) { if (error == null) error = e; }

			// Reset custom properties anyway.
			ResetCustomProperties();

			// With throwOnError false, a failure is reported only through the return value. The
			// connector is disconnected either way.
			if (error != null && throwOnError) throw error;

			return error == null;
		}

		/// <summary>
		/// Disconnects database without throwing exceptions.
		/// </summary>
		/// <param name="e">
		/// Exception taken from failed termination operation.
		/// </param>
		/// <returns>
		/// Is database disconnected without errors or not
		/// (<see langword="false"/> if <paramref name="e"/> is not
		/// <see langword="null"/>).
		/// </returns>
		/// <remarks>
		/// Such termination method can be used in cases when termination errors
		/// are not critical and their handling will not perform significant operations.
		/// </remarks>
		public bool Disconnect(out Exception e)
		{
			e = null;
			// Disconnect() throws on the first termination error, which ends up in e. The
			// connector is disconnected in both outcomes.
			try { Disconnect(); }
			catch (Exception ex) { e = ex; }
			return e == null;
		}


		/// <summary>
		/// Blocks database connection to perform long succession of actions.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// Database connection has not been established.
		/// </exception>
		/// <remarks>
		/// When connection is blocked, only connection state can be get/set.
		/// Any actions with database will throw exception.
		/// Connection is allocated while it's not blocked.
		/// If connection is blocked, disconnect it in particular cases.
		/// </remarks>
		public void BlockConnection()
		{
			BlockConnection(true);
		}

		/// <summary>
		/// Blocks database connection to perform long succession of actions.
		/// </summary>
		/// <param name="value">
		/// Whether to block connection or not.
		/// </param>
		/// <exception cref="InvalidOperationException">
		/// Database connection has not been established.
		/// </exception>
		/// <remarks>
		/// When connection is blocked, only connection state can be get/set.
		/// Any actions with database will throw exception.
		/// Connection is allocated while it's not blocked.
		/// If connection is blocked, disconnect it in particular cases.
		/// </remarks>
		public void BlockConnection(bool value)
		{
			// Blocking only sets a flag. The connection stays open, and Database throws until the
			// connector is unblocked or disconnected.
			if (!IsConnected) throw new InvalidOperationException(
				"Database connection has not been established.");
			_IsConnectionBlocked_ = value;
		}

		/// <summary>
		/// Unblocks database connection if it's blocked.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// Database connection has not been established.
		/// </exception>
		public void UnblockConnection()
		{
			BlockConnection(false);
		}


		/// <summary>
		/// Performs critical operation on database.
		/// Any throwed exception leads to disconnection.
		/// </summary>
		/// <param name="operation">
		/// Operation to perform.
		/// </param>
		/// <exception cref="Exception">
		/// Operation issued exception.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="operation"/> is <see langword="null"/>.
		/// </exception>
		public void PerformCriticalOperation(Action operation)
		{
			PerformCriticalOperation(operation, false);
		}

		/// <summary>
		/// Performs critical operation on database.
		/// Any throwed exception leads to disconnection.
		/// </summary>
		/// <param name="operation">
		/// Operation to perform.
		/// </param>
		/// <param name="blockConnectionOnFailure">
		/// Whether block connection on failure
		/// or allow to make reconnection.
		/// </param>
		/// <exception cref="Exception">
		/// Operation issued exception.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="operation"/> is <see langword="null"/>.
		/// </exception>
		public void PerformCriticalOperation(
			Action operation, bool blockConnectionOnFailure)
		{
			XArgCheck.VerifyNotNull(operation);

			try
			{
				operation();
			}
			catch
			{
				// On failure the connector either stays connected but blocked, or drops the
				// connection so that Connect can be called again. The original exception is then
				// rethrown.
				if (blockConnectionOnFailure) BlockConnection();
				else Disconnect();
				throw;
			}
		}


		/// <summary>
		/// Verifies that connection is established, but not blocked.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// Database connection has not been established.
		/// -or-
		/// Database connection is blocked.
		/// </exception>
		public void VerifyConnectionState()
		{
			if (!IsConnected) throw new InvalidOperationException(
				"Database connection has not been established.");
			if (IsConnectionBlocked) throw new InvalidOperationException(
				"Database connection is blocked.");
		}

		/// <summary>
		/// Verifies that connection is not established.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// Can not perform operation for connected state of database connector.
		/// </exception>
		public void VerifyIsNotConnected()
		{
			if (IsConnected) throw new InvalidOperationException(
				"Can not perform operation for connected state of database connector.");
		}


		/// <summary>
		/// Duplicates this instance.
		/// </summary>
		/// <returns>
		/// New instance with same connection properties.
		/// </returns>
		protected XDatabaseConnector<TDataContext> Duplicate()
		{
			VerifyIsNotConnected();
			// MemberwiseClone copies every field, including the context field. The check above
			// ensures that field is null, so the two instances never share a live connection.
			return (XDatabaseConnector<TDataContext>)MemberwiseClone();
		}


		/// <summary>
		/// Creates new data context to this connection.
		/// </summary>
		/// <param name="connectionString">
		/// Connection string to use to create data context.
		/// </param>
		/// <returns>
		/// New data context.
		/// </returns>
		/// <remarks>
		/// This method must be overriden in derived custom connection if it
		/// uses derived custom database data context.
		/// </remarks>
		protected virtual TDataContext CreateDataContext(string connectionString)
		{
			// Kept virtual rather than abstract, so any derived connector that calls Connect must
			// override it.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Resets custom connection properties.
		/// </summary>
		/// <remarks>
		/// Custom connection properties are all connection properties located
		/// in derived connection or database data context but not defined at level
		/// of <see cref="XDatabaseConnector{TDataContext}"/>.
		/// This method must be overridden in derived custom connection if it
		/// uses custom database connection properties.
		/// </remarks>
		protected virtual void ResetCustomProperties()
		{
		}

		/// <summary>
		/// Creates new connection string using current connection properties.
		/// </summary>
		/// <returns>
		/// New connection string.
		/// </returns>
		/// <exception cref="InvalidOperationException">
		/// Property is not specified.
		/// </exception>
		protected virtual string ComposeConnectionString()
		{
			// This method verifies connection and custom properties and
			// initializes arguments of connection context constructor.
			VerifyConnectionProperties();


			// When both values are null, ApplicationName is left unset and the builder keeps its
			// own default.
			string applicationName = ApplicationName ?? XProgram.SimpleName;

			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
			builder.DataSource = ServerName;
			builder.InitialCatalog = DatabaseName;
			if (IntegratedSecutity)
			{
				// Login name and password are not written in this branch, even if UserLogName
				// holds the domain user name.
				builder.IntegratedSecurity = true;
			}
			else
			{
				builder.UserID = UserLogName;
				builder.Password = UserPassword;
			}
			if (applicationName != null) builder.ApplicationName = applicationName;
			// Always written, so the default of false turns pooling off even though
			// SqlConnectionStringBuilder pools by default.
			builder.Pooling = UseConnectionPool;

			return builder.ConnectionString;
		}

		/// <summary>
		/// Additionally performs operations with database after connection is
		/// established.
		/// </summary>
		/// <param name="database">
		/// Database entity.
		/// </param>
		/// <remarks>
		/// This method must be overridden if additional operations are performed
		/// after connection is established. Database is already connected and
		/// available to operate with him. Connection deallocation will be
		/// performed anyway if any exception is thrown from this method.
		/// </remarks>
		protected virtual void OnEstablishConnection(TDataContext database)
		{
		}

		/// <summary>
		/// Additionally performs operations with database before connection
		/// is terminated.
		/// </summary>
		/// <param name="database">
		/// Database entity.
		/// </param>
		/// <param name="wasEstablishCompleted">
		/// Whether connection was established successfully without completion
		/// exception or not.
		/// </param>
		/// <remarks>
		/// This method must be overridden if additional operations are performed
		/// before connection is terminated. Connection deallocation will be
		/// performed anyway if any exception is thrown from this method.
		/// </remarks>
		protected virtual void OnTerminateConnection(
			TDataContext database, bool wasEstablishCompleted)
		{
		}
	}
}
