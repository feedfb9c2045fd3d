/*
 * Writes categorized, source-prefixed lines to System.Diagnostics output and brackets code regions
 * with IN and OUT lines. The static members of ЄTrace capture the calling assembly and pass each
 * message to one shared TraceGenerator. The generator maps the kind of message to a category and
 * funnels everything into PrintEx. PrintEx builds a prefix from the current settings, prefixes
 * every line of the message and writes it under the shared SyncObject lock. An ЄTrace instance
 * opens a block in its constructor when the calling assembly carries
 * ЄTraceBlockOutputFlagAttribute and closes it in Dispose, so creation and disposal belong
 * together, as with using.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;
using ElementaryExtensions.Properties;

namespace ElementaryExtensions
{
  /// <summary>
  /// Static Print* methods carry Conditional attributes, so calls to them are removed from callers
  /// compiled without the named symbol. Each static method calls Assembly.GetCallingAssembly
  /// itself, so the assembly tested and reported is the caller's and not this library's.
  /// </summary>
  [DebuggerStepThrough]
  public class ЄTrace: IDisposable
  {
    #region ЄTrace static members...
    /// <summary>
    /// Lock shared by block entry, block exit and PrintEx, so the lines of one message or block
    /// header do not interleave with another thread's output; Monitor locks are reentrant, so
    /// EnterBlock can hold it while PrintEx takes it again.
    /// </summary>
    internal static readonly object SyncObject = new object();

    /// <summary>
    /// The single generator behind every static method; false routes its output through Trace
    /// rather than Debug.
    /// </summary>
    private static readonly TraceGenerator sr_Generator =
      new TraceGenerator(false);

    ///<summary>
    ///Controls information level printing to trace.
    ///</summary>
    [ DefaultValue(ЄTraceSourceInformativity.Default) ]
    public static ЄTraceSourceInformativity SourceInformativity
    {
      get
      {
        // Reads the active settings under the settings lock, while the setter below writes the
        // Altering copy through SetterWrapper instead of touching Current directly.
        lock( ЄRuntimeParametersAltering.SyncObject )
        {
          return sr_Settings.Current.SourceInformativity;
        }
      }
      set
      {
        sr_Settings.SetterWrapper( delegate { sr_Settings.Altering.SourceInformativity = value; } );
      }
    }

    ///<summary>
    ///Decorate Error lines
    ///</summary>
    [ DefaultValue(true) ]
    public static bool DecorateErrorLines
    {
      get
      {
        lock( ЄRuntimeParametersAltering.SyncObject )
        {
          return sr_Settings.Current.DecorateErrorLines;
        }
      }
      set
      {
        sr_Settings.SetterWrapper( delegate { sr_Settings.Altering.DecorateErrorLines = value; } );
      }
    }

    ///<summary>
    ///Print blank line inside each trace block that is printed after block IN and before block OUT.
    ///</summary>
    [ DefaultValue(false) ]
    public static bool InsertInnerBlankLine
    {
      get
      {
        lock( ЄRuntimeParametersAltering.SyncObject )
        {
          return sr_Settings.Current.InsertInnerBlankLine;
        }
      }
      set
      {
        sr_Settings.SetterWrapper( delegate { sr_Settings.Altering.InsertInnerBlankLine = value; } );
      }
    }

    ///<summary>
    ///Print blank line before block IN and after block OUT.
    ///</summary>
    [ DefaultValue(false) ]
    public static bool InsertOuterBlankLine
    {
      get
      {
        lock( ЄRuntimeParametersAltering.SyncObject )
        {
          return sr_Settings.Current.InsertOuterBlankLine;
        }
      }
      set
      {
        sr_Settings.SetterWrapper( delegate { sr_Settings.Altering.InsertOuterBlankLine = value; } );
      }
    }

    ///<summary>
    ///Print blank line.
    ///</summary>
    [Conditional("TRACE")]
    public static void Print()
    {
      // A blank line is an empty message; PrintEx passes it to PrefixLines with ProcessEmptyText
      // set, so it is not simply dropped.
      sr_Generator.Print( Assembly.GetCallingAssembly() );
    }

    ///<summary>
    ///Print blank line visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintIf( bool bCondition )
    {
      if( bCondition )
        sr_Generator.Print( Assembly.GetCallingAssembly() );
    }

    ///<summary>
    ///Print message.
    ///</summary>
    [Conditional("TRACE")]
    public static void Print( string strMessage )
    {
      sr_Generator.Print( Assembly.GetCallingAssembly(), strMessage );
    }

    ///<summary>
    ///Print message.
    ///</summary>
    [Conditional("TRACE")]
    public static void Print( string strMessageFmt, params object[] aobParams )
    {
      sr_Generator.Print( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
    }

    ///<summary>
    ///Print message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("DEBUG")]
    public static void Print(
      bool   bCondition,
      string strMessage )
    {
      // Compiled in only for callers that define DEBUG rather than TRACE; when bCondition is false
      // nothing is formatted and no lock is taken.
      if( bCondition )
      {
        sr_Generator.Print( Assembly.GetCallingAssembly(), strMessage );
      }
    }

    ///<summary>
    ///Print message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("DEBUG")]
    public static void PrintIf(
      bool     bCondition,
      string   strMessageFmt,
      params object[] aobParams
    )
    {
      // Also DEBUG-conditional; a false condition skips string.Format, so the arguments are never
      // formatted.
      if( bCondition )
      {
        sr_Generator.Print( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
      }
    }

    ///<summary>
    ///Print informative message.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintInformation( string strMessage )
    {
      sr_Generator.PrintInformation( Assembly.GetCallingAssembly(), strMessage );
    }

    ///<summary>
    ///Print informative message.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintInformation(
      string   strMessageFmt,
      params   object[] aobParams
    )
    {
      sr_Generator.PrintInformation( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
    }

    ///<summary>
    ///Print informative message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintInformationIf(
      bool   bCondition,
      string strMessage )
    {
      if( bCondition )
      {
        sr_Generator.PrintInformation( Assembly.GetCallingAssembly(), strMessage );
      }
    }

    ///<summary>
    ///Print informative message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintInformationIf(
      bool     bCondition,
      string   strMessageFmt,
      params object[] aobParams
    )
    {
      if( bCondition )
      {
        sr_Generator.PrintInformation( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
      }
    }

    ///<summary>
    ///Print warning message.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintWarning( string strMessage )
    {
      sr_Generator.PrintWarning( Assembly.GetCallingAssembly(), strMessage );
    }

    ///<summary>
    ///Print warning message.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintWarning(
      string   strMessageFmt,
      params   object[] aobParams
    )
    {
      sr_Generator.PrintWarning( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
    }

    ///<summary>
    ///Print warning message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintWarningIf(
      bool   bCondition,
      string strMessage )
    {
      if( bCondition )
      {
        sr_Generator.PrintWarning( Assembly.GetCallingAssembly(), strMessage );
      }
    }

    ///<summary>
    ///Print warning message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintWarningIf(
      bool     bCondition,
      string   strMessageFmt,
      params object[] aobParams
    )
    {
      if( bCondition )
      {
        sr_Generator.PrintWarning( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
      }
    }

    ///<summary>
    ///Print error message.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintError( string strMessage )
    {
      sr_Generator.PrintError( Assembly.GetCallingAssembly(), strMessage );
    }

    ///<summary>
    ///Print error message.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintError(
      string   strMessageFmt,
      params   object[] aobParams
    )
    {
      sr_Generator.PrintError( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
    }

    ///<summary>
    ///Print error message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintErrorIf(
      bool   bCondition,
      string strMessage )
    {
      if( bCondition )
      {
        sr_Generator.PrintError( Assembly.GetCallingAssembly(), strMessage );
      }
    }

    ///<summary>
    ///Print error message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintErrorIf(
      bool     bCondition,
      string   strMessageFmt,
      params object[] aobParams
    )
    {
      if( bCondition )
      {
        sr_Generator.PrintError( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
      }
    }

    ///<summary>
    ///Print operation message.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintOperation( string strMessage )
    {
      sr_Generator.PrintOperation( Assembly.GetCallingAssembly(), strMessage );
    }

    ///<summary>
    ///Print operation message.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintOperation(
      string   strMessageFmt,
      params   object[] aobParams
    )
    {
      sr_Generator.PrintOperation( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
    }

    ///<summary>
    ///Print operation message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintOperationIf(
      bool   bCondition,
      string strMessage )
    {
      if( bCondition )
      {
        sr_Generator.PrintOperation( Assembly.GetCallingAssembly(), strMessage );
      }
    }

    ///<summary>
    ///Print operation message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintOperationIf(
      bool     bCondition,
      string   strMessageFmt,
      params object[] aobParams
    )
    {
      if( bCondition )
      {
        sr_Generator.PrintOperation( Assembly.GetCallingAssembly(), strMessageFmt, aobParams );
      }
    }

    ///<summary>
    ///Print neutral message.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintMessage( string strMessage )
    {
      // In the Neutral category PrintEx shows RTrace.Char_NeutralCategorySymbol in place of a
      // category letter.
      sr_Generator.PrintMessage(
        Assembly.GetCallingAssembly(), ЄTraceMessageCategory.Neutral, strMessage );
    }

    ///<summary>
    ///Print neutral message.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintMessage(
      string   strMessageFmt,
      params   object[] aobParams
    )
    {
      sr_Generator.PrintMessage(
        Assembly.GetCallingAssembly(), ЄTraceMessageCategory.Neutral, strMessageFmt, aobParams );
    }

    ///<summary>
    ///Print neutral message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintMessageIf(
      bool   bCondition,
      string strMessage )
    {
      if( bCondition )
      {
        sr_Generator.PrintMessage(
          Assembly.GetCallingAssembly(), ЄTraceMessageCategory.Neutral, strMessage );
      }
    }

    ///<summary>
    ///Print neutral message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintMessageIf(
      bool     bCondition,
      string   strMessageFmt,
      params object[] aobParams
    )
    {
      if( bCondition )
      {
        sr_Generator.PrintMessage(
          Assembly.GetCallingAssembly(), ЄTraceMessageCategory.Neutral, strMessageFmt, aobParams );
      }
    }

    ///<summary>
    ///Takes message category as argument.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintMessage(
      ЄTraceMessageCategory category,
      string   strMessage
    )
    {
      // The category is passed on unchecked here; PrintEx validates it with VerifyEnumValue, but
      // only after its initialization and fatal-error checks pass.
      sr_Generator.PrintMessage( Assembly.GetCallingAssembly(), category, strMessage );
    }

    ///<summary>
    ///Takes message category as argument.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintMessage(
      ЄTraceMessageCategory category,
      string   strMessageFmt,
      params object[] aobParams
    )
    {
      sr_Generator.PrintMessage( Assembly.GetCallingAssembly(), category, strMessageFmt, aobParams );
    }

    ///<summary>
    ///Takes message category as argument.
    ///Print message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintMessageIf(
      ЄTraceMessageCategory category,
      bool   bCondition,
      string strMessage )
    {
      if( bCondition )
      {
        sr_Generator.PrintMessage( Assembly.GetCallingAssembly(), category, strMessage );
      }
    }

    ///<summary>
    ///Takes message category as argument.
    ///Print message visible in debugging process
    ///if condition is true.
    ///</summary>
    [Conditional("TRACE")]
    public static void PrintMessageIf(
      ЄTraceMessageCategory category,
      bool     bCondition,
      string   strMessageFmt,
      params object[] aobParams
    )
    {
      if( bCondition )
      {
        sr_Generator.PrintMessage(
          Assembly.GetCallingAssembly(), category, strMessageFmt, aobParams );
      }
    }
    #endregion

    //-------------------------------------------------------------------------

    private TraceBlock i_Block;
    /// <summary>
    /// i_Block above stays null when no block was entered (condition false or the attribute
    /// missing), and Dispose then prints nothing; this flag is true from the end of a successful
    /// constructor until Dispose, and the finalizer throws while it is still true.
    /// </summary>
    private bool       i_bValidObject;

    [ DebuggerStepThrough, DebuggerHidden ]
    public ЄTrace( MethodBase function )
    {
      // A null argument throws here, before i_bValidObject is set, so the finalizer of the
      // half-built object finds the flag false and does not throw.
      ЄArgCheck.VerifyNotNull( function );

      // Captured in the constructor, so the block is attributed to the assembly creating the
      // ЄTrace; the TraceBlock keeps it for the OUT line.
      Assembly assembly = Assembly.GetCallingAssembly();

      // Without ЄTraceBlockOutputFlagAttribute on the calling assembly, no IN line is printed and
      // i_Block stays null.
      if( GetBlockOutputFlag( assembly ) )
        i_Block = sr_Generator.EnterBlock( assembly, function );

      // Set even when no block was entered, so every successfully constructed instance must be
      // disposed.
      i_bValidObject = true;
    }

    [ DebuggerStepThrough, DebuggerHidden ]
    public ЄTrace(
      bool       bCondition,
      MethodBase function )
    {
      ЄArgCheck.VerifyNotNull( function );

      // The argument was checked before the condition, so a null function throws even when
      // bCondition is false.
      if( bCondition )
      {
        Assembly assembly = Assembly.GetCallingAssembly();

        if( GetBlockOutputFlag( assembly ) )
          i_Block = sr_Generator.EnterBlock( assembly, function );
      }

      i_bValidObject = true;
    }

    [ DebuggerStepThrough, DebuggerHidden ]
    public ЄTrace( string strBlock )
    {
      ЄArgCheck.VerifyNotNull( strBlock );

      Assembly assembly = Assembly.GetCallingAssembly();

      if( GetBlockOutputFlag( assembly ) )
        i_Block = sr_Generator.EnterBlock( assembly, strBlock );

      i_bValidObject = true;
    }

    [ DebuggerStepThrough, DebuggerHidden ]
    public ЄTrace(
      bool   bCondition,
      string strBlock )
    {
      ЄArgCheck.VerifyNotNull( strBlock );

      if( bCondition )
      {
        Assembly assembly = Assembly.GetCallingAssembly();

        if( GetBlockOutputFlag( assembly ) )
          i_Block = sr_Generator.EnterBlock( assembly, strBlock );
      }

      i_bValidObject = true;
    }

    [ DebuggerStepThrough, DebuggerHidden ]
    public ЄTrace(
      bool     bCondition,
      string   strBlockFmt,
      params object[] aobParams
    )
    {
      // The format and the argument array are both checked for null before the condition is
      // tested.
      ЄArgCheck.VerifyNotNulls( new object[]{ strBlockFmt, aobParams } );

      if( bCondition )
      {
        Assembly assembly = Assembly.GetCallingAssembly();

        if( GetBlockOutputFlag( assembly ) )
          i_Block = sr_Generator.EnterBlock( assembly, strBlockFmt, aobParams );
      }

      i_bValidObject = true;
    }

    /// <summary>
    /// Reports the flag for the assembly that reads the property, using the same attribute test as
    /// the constructors.
    /// </summary>
    public static bool IsOutputFlagSet
    {
      [ DebuggerStepThrough, DebuggerHidden ]
      get
      {
        return GetBlockOutputFlag( Assembly.GetCallingAssembly() );
      }
    }

    /// <summary>
    /// Snapshot of the trace output settings held by sr_Settings; the fields are public so the
    /// property setters can change the Altering copy in place.
    /// </summary>
    [ Serializable,
      DebuggerStepThrough
    ]
    public class RuntimeParameters: ICloneable, ЄIRuntimeParameters
    {
      #region Data...
      public ЄTraceSourceInformativity SourceInformativity;
      public bool  DecorateErrorLines;
      public bool  InsertInnerBlankLine;
      public bool  InsertOuterBlankLine;
      #endregion

      /// <summary>
      /// InsertInnerBlankLine and InsertOuterBlankLine keep their false default, so a new instance
      /// matches the DefaultValue attributes on the ЄTrace properties.
      /// </summary>
      public RuntimeParameters()
      {
        SourceInformativity = ЄTraceSourceInformativity.Default;
        DecorateErrorLines = true;
      }

      /// <summary>
      /// A shallow copy is independent here because all four fields are value types.
      /// </summary>
      public object Clone()
      {
        return MemberwiseClone();
      }

      /// <summary>
      /// The ProcessId source flag is accepted only when the library runs in full functional mode;
      /// every other flag combination passes.
      /// </summary>
      public void Verify()
      {
        if( ( SourceInformativity & ЄTraceSourceInformativity.ProcessId ) != 0
            && !ЄLibrary.IsInFullFunctionalMode )
        {
          throw ЄIncorrectSettingsException.Create(
            RTrace.msg_FullFunctionalModeRequiredForFlagUsage, ЄEnum.FullValueName( ЄTraceSourceInformativity.ProcessId ) );
        }
      }
    }

    /// <summary>
    /// Assigned in the static constructor rather than inline, after ЄLibrary.Access has run.
    /// </summary>
    private static readonly ЄRuntimeParametersContainer<RuntimeParameters> sr_Settings;

    static ЄTrace()
    {
      // Called before the settings container is created; the field initializers for SyncObject and
      // sr_Generator have already run by this point.
      ЄLibrary.Access();

      sr_Settings = new ЄRuntimeParametersContainer<RuntimeParameters>();
    }

    public static RuntimeParameters GetExpectedParameters()
    {
      return ЄRuntimeParametersAltering.GetExpectedParameters( sr_Settings );
    }

    [ DebuggerStepThrough, DebuggerHidden ]
    void IDisposable.Dispose()
    {
      // The flag is cleared and finalization suppressed before LeaveBlock, so if printing the OUT
      // line throws, the finalizer will not throw later for this object.
      i_bValidObject = false;

      GC.SuppressFinalize( this );

      if( i_Block != null )
        sr_Generator.LeaveBlock( i_Block );
    }

    /// <summary>
    /// Runs only for instances whose Dispose was never called, because Dispose suppresses
    /// finalization; a flag still set here leads to the exception built by
    /// ObjectMustBeDisposedSynchronously.
    /// </summary>
    ~ЄTrace()
    {
      if( i_bValidObject )
        throw ЄInvOpExceptionCreation.ObjectMustBeDisposedSynchronously( this );
    }

    private static bool GetBlockOutputFlag( Assembly assembly )
    {
      // Checks the assembly's own attributes with inherit false; the presence of the attribute
      // alone enables block output.
      return assembly.IsDefined( typeof(ЄTraceBlockOutputFlagAttribute), false );
    }
  }

  /// <summary>
  /// Turns each call into a category and a PrintEx call: Print maps to Neutral and the named
  /// methods to their own category. PrintOperation wraps the text in fmt_PrintOperation at Neutral,
  /// and block entry and exit print at Information.
  /// </summary>
  [
    DebuggerStepThrough
  ]
  internal class TraceGenerator
  {
    /// <summary>
    /// true sends output to Debug and false to Trace; the flag is set only here, so it stays fixed
    /// for the generator's lifetime.
    /// </summary>
    public TraceGenerator( bool bDebugOutput )
    {
      i_bDebugOutput = bDebugOutput;
    }

    public void Print( Assembly assembly )
    {
      Print( assembly, "" );
    }

    public void Print( Assembly assembly, string strMessage )
    {
      PrintMessage( assembly, ЄTraceMessageCategory.Neutral, strMessage );
    }

    public void Print( Assembly assembly, string strMessageFmt, params object[] aobParams )
    {
      PrintMessage( assembly, ЄTraceMessageCategory.Neutral, strMessageFmt, aobParams );
    }

    public void PrintInformation( Assembly assembly, string strMessage )
    {
      PrintMessage( assembly, ЄTraceMessageCategory.Information, strMessage );
    }

    public void PrintInformation( Assembly assembly, string strMessageFmt, params object[] aobParams )
    {
      PrintMessage( assembly, ЄTraceMessageCategory.Information, strMessageFmt, aobParams );
    }

    public void PrintWarning( Assembly assembly, string strMessage )
    {
      PrintMessage( assembly, ЄTraceMessageCategory.Warning, strMessage );
    }

    public void PrintWarning( Assembly assembly, string strMessageFmt, params object[] aobParams )
    {
      PrintMessage( assembly, ЄTraceMessageCategory.Warning, strMessageFmt, aobParams );
    }

    public void PrintError( Assembly assembly, string strMessage )
    {
      PrintMessage( assembly, ЄTraceMessageCategory.Error, strMessage );
    }

    public void PrintError( Assembly assembly, string strMessageFmt, params object[] aobParams )
    {
      PrintMessage( assembly, ЄTraceMessageCategory.Error, strMessageFmt, aobParams );
    }

    public void PrintOperation( Assembly assembly, string strMessage )
    {
      // The message becomes a format argument, not the format, so braces inside it print
      // literally; the overload below formats the caller's arguments first.
      Print( assembly, RTrace.fmt_PrintOperation, strMessage );
    }

    public void PrintOperation( Assembly assembly, string strMessageFmt, params object[] aobParams )
    {
      PrintOperation( assembly, string.Format( strMessageFmt, aobParams ) );
    }

    public void PrintMessage( Assembly assembly, ЄTraceMessageCategory category, string strMessage )
    {
      PrintEx( assembly, category, strMessage );
    }

    public void PrintMessage( Assembly assembly, ЄTraceMessageCategory category, string strMessageFmt, params object[] aobParams)
    {
      PrintEx( assembly, category, strMessageFmt, aobParams );
    }

    public TraceBlock EnterBlock( Assembly assembly, MethodBase method )
    {
      TraceBlock result;

      // Blank lines and the IN line are written under one lock, so another thread's output cannot
      // fall between them; the settings getters called inside take
      // ЄRuntimeParametersAltering.SyncObject while this lock is held.
      lock( ЄTrace.SyncObject )
      {
        if( ЄTrace.InsertOuterBlankLine )
          Print( assembly );
        // The IN line goes out at Information, with the declaring type and the method as the
        // arguments to fmt_InMethod.
        PrintInformation( assembly, RTrace.fmt_InMethod, method.DeclaringType, method );
        if( ЄTrace.InsertInnerBlankLine )
          Print( assembly );
        // Method is stored so LeaveBlock can print the OUT line with ЄMethod.FullName; BlockString
        // stays null for method blocks.
        result = new TraceBlock(assembly) { Method = method };
      }

      return result;
    }

    public TraceBlock EnterBlock( Assembly assembly, string strBlock )
    {
      TraceBlock result;

      lock( ЄTrace.SyncObject )
      {
        if( ЄTrace.InsertOuterBlankLine )
          Print( assembly );

        PrintInformation( assembly, RTrace.fmt_InBlock, strBlock );

        if( ЄTrace.InsertInnerBlankLine )
          Print( assembly );

        // For named blocks Method stays null, so LeaveBlock prints exactly one OUT line, the block
        // one.
        result = new TraceBlock(assembly) { BlockString = strBlock };
      }

      return result;
    }

    public TraceBlock EnterBlock(
      Assembly assembly,
      string strBlockFmt,
      object[] aobParams
    )
    {
      // The text is formatted once, before entering, so the stored BlockString is the final text
      // and the OUT line repeats it without formatting again.
      return EnterBlock( assembly, string.Format( strBlockFmt, aobParams ) );
    }

    /// <summary>
    /// Mirrors EnterBlock: inner blank line, OUT line, outer blank line. The settings are read
    /// again at exit, so with InsertOuterBlankLine false at entry and true at exit, a blank line
    /// appears only after the block.
    /// </summary>
    public void LeaveBlock( TraceBlock block )
    {
      lock( ЄTrace.SyncObject )
      {
        if( ЄTrace.InsertInnerBlankLine )
          Print( block.Assembly );

        if( block.Method != null )
          PrintInformation( block.Assembly, RTrace.fmt_OutOfMethod, ЄMethod.FullName( block.Method ) );

        if( block.BlockString != null )
          PrintInformation( block.Assembly, RTrace.fmt_OutOfBlock, block.BlockString );

        if( ЄTrace.InsertOuterBlankLine )
          Print( block.Assembly );
      }
    }

    private void PrintEx( Assembly assembly, ЄTraceMessageCategory category, string strMessage )
    {
      // Nothing is printed before library initialization has passed or after a fatal error, and
      // the category is not validated in that case.
      if( !ЄLibrary.Initialization.HasPassed || ЄFatalError.ErrorOccured )
        return;

      ЄArgCheck.VerifyEnumValue( category );

      lock( ЄTrace.SyncObject )
      {
        // Read once, so all the flag tests below see the same value.
        ЄTraceSourceInformativity informativity = ЄTrace.SourceInformativity;

        string strSource = "";

        // Example: with ProcessId, EntryAssembly and CallingAssembly set and a caller DLL that is
        // not the entry assembly, strSource becomes the PID text, a space, the exe name, a space,
        // and the module name wrapped by fmt_TraceSourceDLL.
        if( ( informativity & ЄTraceSourceInformativity.ProcessId ) != 0 )
          strSource = string.Format( RTrace.fmt_TraceSourcePID, ProcessHelpers.Id );

        if( ( informativity & ЄTraceSourceInformativity.EntryAssembly ) != 0 )
          strSource += ( strSource != "" ? " " : "" ) + ЄApplication.ExeName;

        if( ( informativity & ЄTraceSourceInformativity.CallingAssembly ) != 0 )
        {
          // The module name is skipped when the exe name is already shown and the caller is the
          // entry assembly. With EntryAssembly off, the bare module name is used; otherwise
          // fmt_TraceSourceDLL marks it.
          if( ( informativity & ЄTraceSourceInformativity.EntryAssembly ) == 0
            || !ЄAssembly.IsEntryAssembly( assembly ) )
          {
            strSource += ( strSource != "" ? " " : "" ) +
              ( ( informativity & ЄTraceSourceInformativity.EntryAssembly ) != 0
                ? string.Format( RTrace.fmt_TraceSourceDLL, assembly.ManifestModule.Name )
                : assembly.ManifestModule.Name );
          }
        }

        // The prefix is the source plus the splitter (omitted when strSource is empty), then one
        // category character, then the message splitter. The character is the first letter of the
        // enum name, e.g. 'W' for Warning, or Char_NeutralCategorySymbol for Neutral.
        string strIndentPrefix =
          ( strSource != "" ? strSource + RTrace.str_TraceSourceSplitter : "" ) +
            ( category != ЄTraceMessageCategory.Neutral ? category.ToString()[0] : RTrace.Char_NeutralCategorySymbol );
        strIndentPrefix += RTrace.str_MessageSplitter;

        // The decoration is appended after the message splitter, only for the Error category and
        // only while DecorateErrorLines is on.
        if( category == ЄTraceMessageCategory.Error )
          if( ЄTrace.DecorateErrorLines )
            strIndentPrefix += ЄText.ErrorDecorationPrefix;

        // Every line of the message gets the prefix, so multi-line text stays attributed; the
        // options ask that empty text and a trailing line break be handled as lines and that line
        // ends be trimmed.
        ЄText.PrefixLines(
          ref strMessage,
          strIndentPrefix,
          ЄTextLinesProcessingOptions.ProcessEmptyText |
          ЄTextLinesProcessingOptions.ProcessEndingBreakAsEmptyLine |
          ЄTextLinesProcessingOptions.TrimLineEnd );

        // The write runs inside ЄUnbreakableRegion.Execute while the lock is still held; the
        // delegate captures strMessage after prefixing.
        ЄUnbreakableRegion.Execute(
          delegate
          {
            if( i_bDebugOutput )
            {
              //Avoiding "data flickering" to flood trace file.
              int nIdentSize = Debug.IndentSize;
              // Indentation is zeroed so the current indent level does not shift the prefixed
              // lines, and the finally block restores it even when writing throws.
              Debug.IndentSize = 0;
              try
              {
                // The static flag is set to true on every write; when the exchange yields false,
                // an empty line is written first, so it precedes the first message sent this way.
                if( !ЄOps.Exchange( ref s_bDebugPrinted, true ) )
                  Debug.WriteLine( "" );

                Debug.WriteLine( strMessage );

                // Flushed after each message, so every line is pushed to the listeners before the
                // lock is released.
                Debug.Flush();
              }
              finally
              {
                Debug.IndentSize = nIdentSize;
              }
            }
            else
            {
              //Avoiding "data flickering" to flood trace file.
              int nIdentSize = Trace.IndentSize;
              Trace.IndentSize = 0;
              try
              {
                // Same handling as the Debug branch but with its own flag, so the leading empty
                // line is tracked separately for Trace and Debug.
                if( !ЄOps.Exchange( ref s_bTracePrinted, true ) )
                  Trace.WriteLine( "" );

                Trace.WriteLine( strMessage );

                Trace.Flush();
              }
              finally
              {
                Trace.IndentSize = nIdentSize;
              }
            }
          } );
      }
    }

    private void PrintEx(
      Assembly assembly,
      ЄTraceMessageCategory category,
      string strMessageFmt,
      object[] aobParams
    )
    {
      // Formatting happens before PrintEx checks initialization, so a malformed format string
      // throws even when output is suppressed.
      PrintEx( assembly, category, string.Format( strMessageFmt, aobParams ) );
    }

    private bool i_bDebugOutput;
    /// <summary>
    /// Static and shared by every TraceGenerator that writes to Trace; the Debug branch uses
    /// s_bDebugPrinted instead.
    /// </summary>
    private static bool s_bTracePrinted;
    private static bool s_bDebugPrinted;
  }
}
