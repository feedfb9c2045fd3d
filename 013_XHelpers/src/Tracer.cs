/*
 * Formats trace lines and writes them to the debug output. Every public method, whether
 * informational, warning, error, operation or caption-and-details, ends in Print(category,
 * message), which builds "<module> <mark> >> <message>" from XProgram.MainModuleName and a
 * one-character category mark. A lock on the Tracer type serializes output across all instances,
 * because the static _WasPrinted_ flag that decides the newline prefix is shared by them.
 */
using System;
using System.Windows;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace XHelpers
{
	/// <summary>
	/// Represents single trace brief (performs one line of trace).
	/// </summary>
	internal class Tracer
	{
		#region Construction
		public Tracer( bool debug )
		{
			_Debug_ = debug;
		}
		#endregion

		#region Methods
		#region Primary Print methods (call trace output)
		public void Print( string message )
		{
			Print( XTraceMessageCategory.Neutral, message );
		}

		public void Print( string messageFmt, params object[] parameters )
		{
			Print( XTraceMessageCategory.Neutral, String.Format( messageFmt, parameters ) );
		}

		/// <summary>
		/// obj must not be null, because its ToString is called directly.
		/// </summary>
		public void Print( object obj )
		{
			Print( XTraceMessageCategory.Neutral, obj.ToString() );
		}

		/// <summary>
		/// Example: Warning with "disk full" gives "&lt;module&gt; W &gt;&gt; disk full"; the
		/// message is written as is, without String.Format, so braces in it need no escaping.
		/// </summary>
		public void Print( XTraceMessageCategory messageCategory, string message )
		{
			lock( typeof(Tracer) ) {
				try {

					// The result of XOps.Exchange on the shared flag chooses the prefix: true
					// gives none, false puts Environment.NewLine before the line.
					string tracerMessage = String.Format( "{0}{1} {2} >> {3}",
						XOps.Exchange( ref _WasPrinted_, true ) ? "" : Environment.NewLine,
						XProgram.MainModuleName, GetMessageCategotyChar( messageCategory ), message );

					Debug.WriteLine( tracerMessage );

				} finally {}
			}
		}

		/// <summary>
		/// String.Format runs first, so literal braces in messageFmt must be doubled, and a bad
		/// format throws FormatException before the lock is taken or anything is written.
		/// </summary>
		public void Print( XTraceMessageCategory messageCategory, string messageFmt, params object[] parameters )
		{
			Print( messageCategory, String.Format( messageFmt, parameters ) );
		}
		#endregion

		#region Primary value formatting methods
		#region Informaiton messages
		public void PrintInformation( string message )
		{
			Print( XTraceMessageCategory.Information, message );
		}

		public void PrintInformation( string messageFmt, params object[] parameters )
		{
			Print( XTraceMessageCategory.Information, String.Format( messageFmt, parameters ) );
		}
		#endregion

		#region Warning messages
		public void PrintWarning( string message )
		{
			Print( XTraceMessageCategory.Warning, message );
		}

		public void PrintWarning( string messageFmt, params object[] parameters )
		{
			Print( XTraceMessageCategory.Warning, String.Format( messageFmt, parameters ) );
		}
		#endregion

		#region Error messages
		public void PrintError( string message )
		{
			Print( XTraceMessageCategory.Error, message );
		}

		public void PrintError( string messageFmt, params object[] parameters )
		{
			Print( XTraceMessageCategory.Error, String.Format( messageFmt, parameters ) );
		}

		/// <summary>
		/// Only the exception's Message is traced; its type, stack trace and inner exceptions are
		/// not.
		/// </summary>
		public void PrintError( Exception e )
		{
			PrintError( e.Message );
		}
		#endregion

		#region Operation messages
		public void PrintOperation( string message )
		{
			PrintOperation( false, message );
		}

		public void PrintOperation( string messageFmt, params object[] parameters )
		{
			PrintOperation( false, messageFmt, parameters );
		}

		/// <summary>
		/// The message goes in as a format argument, so "Loading" becomes "* Loading ..." and
		/// braces inside it are not interpreted; true marks the line Information instead of
		/// Neutral.
		/// </summary>
		public void PrintOperation( bool informationCategory, string message )
		{
			Print( informationCategory ? XTraceMessageCategory.Information : XTraceMessageCategory.Neutral, "* {0} ...", message );
		}

		public void PrintOperation( bool informationCategory, string messageFmt, params object[] parameters )
		{
			PrintOperation( informationCategory, String.Format( messageFmt, parameters ) );
		}
		#endregion

		#region Detailed prints (by caption and text)
		public void DetailedPrint( string caption, string details )
		{
			DetailedPrint( XTraceMessageCategory.Neutral, caption, details );
		}

		public void DetailedPrint( string caption, string detailsFmt, params object[] parameters )
		{
			DetailedPrint( XTraceMessageCategory.Neutral, caption, detailsFmt, parameters );
		}

		/// <summary>
		/// Produces caption, a colon and the quoted details: caption "File" with details "a.txt"
		/// gives File: "a.txt".
		/// </summary>
		public void DetailedPrint( XTraceMessageCategory messageCategory, string caption, string details )
		{
			Print( messageCategory, "{0}: \"{1}\".", caption, details );
		}

		public void DetailedPrint( XTraceMessageCategory messageCategory, string caption, string detailsFmt, params object[] parameters )
		{
			DetailedPrint( messageCategory, caption, String.Format( detailsFmt, parameters ) );
		}

		public void DetailedPrintInformation( string caption, string details )
		{
			DetailedPrint( XTraceMessageCategory.Information, caption, details );
		}

		public void DetailedPrintInformation( string caption, string detailsFmt, params object[] parameters )
		{
			DetailedPrint( XTraceMessageCategory.Information, caption, detailsFmt, parameters );
		}

		public void DetailedPrintWarning( string caption, string details )
		{
			DetailedPrint( XTraceMessageCategory.Warning, caption, details );
		}

		public void DetailedPrintWarning( string caption, string detailsFmt, params object[] parameters )
		{
			DetailedPrint( XTraceMessageCategory.Warning, caption, detailsFmt, parameters );
		}

		public void DetailedPrintError( string caption, string details )
		{
			DetailedPrint( XTraceMessageCategory.Error, caption, details );
		}

		public void DetailedPrintError( string caption, string detailsFmt, params object[] parameters )
		{
			DetailedPrint( XTraceMessageCategory.Error, caption, detailsFmt, parameters );
		}

		public void DetailedPrintError( XTraceMessageCategory messageCategory, string caption, Exception e )
		{
			DetailedPrintError( caption, e.Message );
		}
		#endregion
		#endregion
		#endregion

		#region Implementation methods
		/// <summary>
		/// Maps the category to the mark shown after the module name; any value outside the four
		/// known members throws XArgCheck.ArgumentException_IncorrectArguments.
		/// </summary>
		private static char GetMessageCategotyChar( XTraceMessageCategory messageCategory )
		{
			switch( messageCategory ) {
				case XTraceMessageCategory.Neutral: return '-';
				case XTraceMessageCategory.Information: return 'I';
				case XTraceMessageCategory.Warning: return 'W';
				case XTraceMessageCategory.Error: return 'E';
				default: throw XArgCheck.ArgumentException_IncorrectArguments;
			}
		}
		#endregion

		#region Private fields
		private bool _Debug_; // Debug mode is ON/OFF.
		/// <summary>
		/// Static, so one flag is shared by all Tracer instances, and Print reads and updates it
		/// only inside the type lock.
		/// </summary>
		private static bool _WasPrinted_; // Check was trace ever printed to else to print empty line.
		#endregion
	}
}
