#region Using Directives

using System;

#endregion

namespace XHelpers
{
/// <summary>
/// Wraps some extensions over the <see cref="Console"/>.
/// </summary>
public static partial class XConsole
{

  #region Methods

  /// <summary>
  /// Performs numbered dialog and assigns separate numbers to the dialog actions
  /// to be selectable. Number of actions must be within 1..9.
  /// </summary>
  /// <param name="caption">      The caption of the dialog to print. </param>
  /// <param name="zeroAction">    Specific action for <c>0</c> number key, if specified. So, the number of actions
  ///                            must be within 1..8, then. When not specified, the action for <c>0</c> number key
  ///                            is assigned like for any other actions; otherwise, the specified action is assigned
  ///                            to <c>0</c> and other actions to the following numbers in the array. </param>
  /// <param name="placeZeroActionDown"> Determines whether to place the zero action after the other actions. </param>
  /// <param name="actions">      Array of actions. </param>
  /// <param name="enablings"> Array of enablings of actions (that have optional enablings). </param>
  /// <param name="cancelAction"> Action to be printed for the <paramref name="cancelKey"/>,
  /// or <see langword="null"/> to not print cancellation action.</param>
  /// <param name="cancelKey"> Cancellation key; pass zero to disable this feature.</param>
  /// <param name="cancelModifiers"> Cancellation key modifiers. </param>
  /// <returns>
  /// Returns zero-based index of the selected action, or a negative value when
  /// a cancel key has been pressed.
  /// </returns>
  /// <remarks>
  /// <para>The <paramref name="cancelKey"/> is a console key to break the dialog by.
  /// When this key pressed, the method returns a negative value.</para>
  /// </remarks>
  /// <exception cref="ArgumentNullException"><paramref name="caption"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentNullException"><paramref name="actions"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException"><paramref name="actions"/> is invalid.</exception>
  /// <exception cref="ArgumentException"><paramref name="enablings"/> is invalid.</exception>
  /// <exception cref="ArgumentOutOfRangeException"> Number of actions is not within 1..9. </exception>
  public static int PerformNumberedDialog( string caption, string zeroAction, bool placeZeroActionDown, 
    string[] actions, bool[] enablings, string cancelAction, ConsoleKey cancelKey, ConsoleModifiers cancelModifiers )
  {
    // This form never inserts a blank line before the dialog.
    return PerformNumberedDialog( false, caption, zeroAction, placeZeroActionDown, actions,
      enablings, cancelAction, cancelKey, cancelModifiers );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string[] actions )
  {
    // The cast selects the enablings overload. A bare null would match both the bool[] and string
    // parameters at this position and would not compile. A null cancel action follows, so no
    // cancel key is bound.
    return PerformNumberedDialog( insertBlankLine, caption, actions, ( bool[] ) null );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a cancellation action.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string[] actions,
    string cancelAction )
  {
    // Goes through the enablings overload that binds Escape whenever cancelAction is non-null.
    return PerformNumberedDialog( insertBlankLine, caption, actions, ( bool[] ) null, cancelAction );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a cancellation action and key.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string[] actions,
    string cancelAction, ConsoleKey cancelKey )
  {
    // Goes through the zero-action overloads with a null zero action, and the cancel modifiers end
    // up as zero.
    return PerformNumberedDialog( insertBlankLine, caption, actions, ( bool[] ) null, cancelAction, cancelKey );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a cancellation action, key and modifiers.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string[] actions,
    string cancelAction, ConsoleKey cancelKey, ConsoleModifiers cancelModifiers )
  {
    return PerformNumberedDialog( insertBlankLine, caption, actions, ( bool[] ) null, cancelAction,
      cancelKey, cancelModifiers );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a zero action.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    string[] actions )
  {
    // Null enablings and no cancellation: this reaches the overload that passes a null cancel
    // action with key 0.
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, actions, ( bool[] ) null );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a zero action and a cancellation action.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    string[] actions, string cancelAction )
  {
    // The cast picks the enablings overload, which binds Escape when cancelAction is non-null.
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, actions, ( bool[] ) null, cancelAction );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a zero action and a cancellation action and key.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    string[] actions, string cancelAction, ConsoleKey cancelKey )
  {
    // Modifiers are filled in as zero further down the chain.
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, actions, ( bool[] ) null,
      cancelAction, cancelKey );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a zero action and a cancellation
  /// action, key and modifiers.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    string[] actions, string cancelAction, ConsoleKey cancelKey, ConsoleModifiers cancelModifiers )
  {
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, actions, ( bool[] ) null,
      cancelAction, cancelKey, cancelModifiers );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a placed zero action.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    bool placeZeroActionDown, string[] actions )
  {
    // The cast picks the enablings overload rather than the one taking a cancel action at this
    // position.
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, placeZeroActionDown, actions,
      ( bool[] ) null );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a placed zero action
  /// and a cancellation action.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    bool placeZeroActionDown, string[] actions, string cancelAction )
  {
    // Reaches the overload that binds Escape when cancelAction is non-null.
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, placeZeroActionDown, actions,
      ( bool[] ) null, cancelAction );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a placed zero action
  /// and a cancellation action and key.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    bool placeZeroActionDown, string[] actions, string cancelAction, ConsoleKey cancelKey )
  {
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, placeZeroActionDown, actions,
      ( bool[] ) null, cancelAction, cancelKey );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a placed zero action
  /// and a cancellation action, key and modifiers.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    bool placeZeroActionDown, string[] actions, string cancelAction, ConsoleKey cancelKey,
    ConsoleModifiers cancelModifiers )
  {
    // Null enablings mean no per-action enabling flags are passed to the dialog.
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, placeZeroActionDown, actions,
      ( bool[] ) null, cancelAction, cancelKey, cancelModifiers );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with enablings.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string[] actions,
    bool[] enablings )
  {
    // The null cancel action makes the next overload pass key 0, so no cancellation is offered.
    return PerformNumberedDialog( insertBlankLine, caption, actions, enablings, ( string ) null );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with enablings and a cancellation action,
  /// which is bound to the escape key when specified.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string[] actions,
    bool[] enablings, string cancelAction )
  {
    // A non-null cancel action is bound to Escape and a null one to key 0, which is the only
    // pairing the main overload accepts. A cancel action passed with key 0 would throw there.
    return PerformNumberedDialog( insertBlankLine, caption, ( string ) null, actions, enablings,
      cancelAction, cancelAction != null ? ConsoleKey.Escape : 0 );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with enablings and a cancellation action and key.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string[] actions,
    bool[] enablings, string cancelAction, ConsoleKey cancelKey )
  {
    // The cast to string selects the zero-action overload. A bare null would also match the
    // string[] parameter of the overload that takes modifiers.
    return PerformNumberedDialog( insertBlankLine, caption, ( string ) null, actions, enablings,
      cancelAction, cancelKey );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with enablings and a cancellation
  /// action, key and modifiers.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string[] actions,
    bool[] enablings, string cancelAction, ConsoleKey cancelKey, ConsoleModifiers cancelModifiers )
  {
    // Null zero action: the actions are numbered from 1 and the result is the digit minus one.
    return PerformNumberedDialog( insertBlankLine, caption, ( string ) null, actions, enablings,
      cancelAction, cancelKey, cancelModifiers );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a zero action and enablings.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    string[] actions, bool[] enablings )
  {
    // No cancellation: a null action with key 0, and zero modifiers from the next overload,
    // satisfy the cancel check.
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, false, actions, enablings,
      null, 0 );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a zero action, enablings and
  /// a cancellation action, which is bound to the escape key when specified.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    string[] actions, bool[] enablings, string cancelAction )
  {
    // Same Escape binding as the overload without a zero action; a null cancel action disables
    // cancellation.
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, false, actions, enablings,
      cancelAction, cancelAction != null ? ConsoleKey.Escape : 0 );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a zero action, enablings and
  /// a cancellation action and key.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    string[] actions, bool[] enablings, string cancelAction, ConsoleKey cancelKey )
  {
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, false, actions, enablings,
      cancelAction, cancelKey );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a zero action, enablings and
  /// a cancellation action, key and modifiers.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    string[] actions, bool[] enablings, string cancelAction, ConsoleKey cancelKey,
    ConsoleModifiers cancelModifiers )
  {
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, false, actions, enablings,
      cancelAction, cancelKey, cancelModifiers );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a placed zero action and enablings.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    bool placeZeroActionDown, string[] actions, bool[] enablings )
  {
    // No cancellation; the null action and key 0 satisfy the cancel check.
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, placeZeroActionDown, actions,
      enablings, null, 0 );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a placed zero action, enablings and
  /// a cancellation action, which is bound to the escape key when specified.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    bool placeZeroActionDown, string[] actions, bool[] enablings, string cancelAction )
  {
    // Same Escape binding; a null cancel action gives key 0 and so passes the cancel check.
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, placeZeroActionDown, actions,
      enablings, cancelAction, cancelAction != null ? ConsoleKey.Escape : 0 );
  }

  /// <summary>
  /// Performs numbered dialog over the specified actions with a placed zero action, enablings and
  /// a cancellation action and key.
  /// </summary>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction,
    bool placeZeroActionDown, string[] actions, bool[] enablings, string cancelAction, ConsoleKey cancelKey )
  {
    // Modifiers default to none for the given cancel key.
    return PerformNumberedDialog( insertBlankLine, caption, zeroAction, placeZeroActionDown, actions,
      enablings, cancelAction, cancelKey, 0 );
  }

  /// <summary>
  /// Performs numbered dialog and assigns separate numbers to the dialog actions
  /// to be selectable. Number of actions must be within 1..9.
  /// </summary>
  /// <param name="insertBlankLine"> Determines whether to insert a blank line. </param>
  /// <param name="caption">      The caption of the dialog to print. </param>
  /// <param name="zeroAction">    Specific action for <c>0</c> number key, if specified. So, the number of actions
  ///                            must be within 1..8, then. When not specified, the action for <c>0</c> number key
  ///                            is assigned like for any other actions; otherwise, the specified action is assigned
  ///                            to <c>0</c> and other actions to the following numbers in the array. </param>
  /// <param name="placeZeroActionDown"> Determines whether to place the zero action after the other actions. </param>
  /// <param name="actions">      Array of actions. </param>
  /// <param name="enablings"> Array of enablings of actions (that have optional enablings). </param>
  /// <param name="cancelAction"> Action to be printed for the <paramref name="cancelKey"/>,
  /// or <see langword="null"/> to not print cancellation action.</param>
  /// <param name="cancelKey"> Cancellation key; pass zero to disable this feature.</param>
  /// <param name="cancelModifiers"> Cancellation key modifiers. </param>
  /// <returns>
  /// Returns zero-based index of the selected action, or a negative value when
  /// a cancel key has been pressed.
  /// </returns>
  /// <remarks>
  /// <para>The <paramref name="cancelKey"/> is a console key to break the dialog by.
  /// When this key pressed, the method returns a negative value.</para>
  /// </remarks>
  /// <exception cref="ArgumentNullException"><paramref name="caption"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentNullException"><paramref name="actions"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException"><paramref name="actions"/> is invalid.</exception>
  /// <exception cref="ArgumentException"><paramref name="enablings"/> is invalid.</exception>
  /// <exception cref="ArgumentOutOfRangeException"> Number of actions is not within 1..9. </exception>
  public static int PerformNumberedDialog( bool insertBlankLine, string caption, string zeroAction, 
    bool placeZeroActionDown, string[] actions, bool[] enablings, string cancelAction, 
    ConsoleKey cancelKey, ConsoleModifiers cancelModifiers )
  {
    XArgCheck.VerifyNotNull( caption );

    // Must run before the checks below, which read actions.Length.
    XArgCheck.VerifyNotNulls( actions );
    // Rejects three combinations: placing a zero action down when there is none; a cancel action
    // without a key, or a key without an action; and modifiers given while cancellation is
    // disabled. When enablings are given, they must match the caller's action count, which does
    // not include a zero action.
    if( ( zeroAction == null && placeZeroActionDown )
      || !( cancelAction != null && cancelKey != 0
      || cancelAction == null && cancelKey == 0 && cancelModifiers == 0 )
      || enablings != null && enablings.Length != actions.Length )
      throw XArgCheck.ArgumentException_IncorrectArguments;

    int length = actions.Length;
    // The range is checked on the caller's count before any zero action is added, so the arrays
    // built below can hold up to ten entries.
    if( !length.IsBetween( 1, 9 ) )
      throw new ArgumentOutOfRangeException( null,
        "Numbered dialog actions count must be within 1..9." );

    // Get the source length.
    int sourceLength = length;

    // Expand actions by zero new element, if zero specific action specified.
    if( zeroAction != null )
      length = checked( length + 1 );

    // True only when a zero action exists and placeZeroActionDown is false. In that case the zero
    // action is prefixed at index 0 and every numbered action moves one slot right. When
    // placeZeroActionDown is true it is appended at the end instead, and the result is remapped
    // after the dialog.
    bool zeroActionNeedsToBePlacedDown = zeroAction != null && !placeZeroActionDown;

    // Create keys array.
    ConsoleKey[] keys = new ConsoleKey[ length ];

    // Assign a specific action for 0 number key, if specified.
    int zeroActionpos;
    if( zeroAction != null )
    {
      // Create new array with zero specific action.
      actions = zeroActionNeedsToBePlacedDown
        ? actions.Prefix( zeroAction )
        : actions.Append( zeroAction );

      // Assign zero action.
      zeroActionpos = zeroActionNeedsToBePlacedDown ? 0 : checked( length - 1 );
      // The slot is 0 when the zero action was prefixed and length - 1 when it was appended,
      // matching where Prefix or Append placed it, so keys and actions stay aligned by index.
      keys[ zeroActionpos ] = ConsoleKey.D0;
      actions[ zeroActionpos ] = zeroAction;
    }

    // Assign actions with appropriate number of the dialog key.
    for( int i = 0, j = 0; i < sourceLength; i = checked( i + 1 ), j = checked( j + 1 ) )
      checked
      {
        // i and j always hold the same value. Adding j to the character '1' gives the codes of
        // ConsoleKey.D1 through D9, because the digit members of ConsoleKey share the character
        // codes of '0' to '9'. When the zero action is first, the numbered keys start at slot 1;
        // three actions give [D0, D1, D2, D3]. Otherwise they fill slots from 0 upward, and an
        // appended zero action keeps D0 in the last slot.
        keys[ i + ( zeroActionNeedsToBePlacedDown ? 1 : 0 ) ] = ( ConsoleKey ) ( '1' + j );
      }

    // Perform dialog.
    int res = PerformDialog( insertBlankLine, caption, actions, enablings, keys,
      cancelAction, cancelKey, cancelModifiers );

    // A negative result means the cancel key was pressed; it passes through without remapping.
    if( res < 0 )
      return res;
    // With the zero action appended last, PerformDialog reports it at index length - 1, and every
    // other action sits one slot earlier than its digit. This maps the zero action to 0 and shifts
    // the rest up by one, so the result equals the digit pressed. Example: three actions plus a
    // zero action placed down give length 4. Pressing 2 yields index 1 and returns 2; pressing 0
    // yields index 3 and returns 0.
    if( placeZeroActionDown )
      return res < checked( length - 1 ) ? checked( res + 1 ) : 0;
    // Without a zero action the result is the digit minus one, so pressing 1 returns 0. With the
    // zero action first, slot 0 already holds D0 and slot k holds Dk, so the index equals the
    // digit and is returned unchanged.
    return res;
  }

  /// <overloads>
  /// Prints the dialog keys legend alongside key values.
  /// </overloads>
  /// <summary>
  /// Prints the dialog keys legend alongside key values.
  /// </summary>
  /// <param name="actions">   Array of actions' names. </param>
  /// <param name="keysArray">   Array of dialog keys. </param>
  /// <exception cref="ArgumentException"><paramref name="actions"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException"><paramref name="keysArray"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException">Invalid arguments.</exception>
  public static void PrintDialogKeysLegend( 
    string[] actions, ConsoleKey[] keysArray )
  {
    PrintDialogKeysLegend( false, actions, keysArray );
  }

  /// <summary>
  /// Prints the dialog keys legend alongside key values.
  /// </summary>
  /// <param name="actions">   Array of action names. </param>
  /// <param name="keysArray">   Array of dialog keys. </param>
  /// <param name="modifiersArray">   Array of dialog keys modifiers. </param>
  /// <exception cref="ArgumentException"><paramref name="actions"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException"><paramref name="keysArray"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException">Invalid arguments.</exception>
  public static void PrintDialogKeysLegend(
    string[] actions, ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray )
  {
    PrintDialogKeysLegend( false, actions, keysArray, modifiersArray );
  }

  /// <summary>
  /// Prints the caption and dialog keys legend alongside key values.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="actions">   Array of action names. </param>
  /// <param name="keysArray">   Array of dialog keys. </param>
  /// <exception cref="ArgumentException"><paramref name="actions"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException"><paramref name="keysArray"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException">Invalid arguments.</exception>
  public static void PrintDialogKeysLegend( string caption,
    string[] actions, ConsoleKey[] keysArray )
  {
    PrintDialogKeysLegend( false, caption, actions, keysArray );
  }

  /// <summary>
  /// Prints the caption and dialog keys legend alongside key values.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="actions">   Array of action names. </param>
  /// <param name="keysArray">   Array of dialog keys. </param>
  /// <param name="modifiersArray">   Array of dialog keys modifiers. </param>
  /// <exception cref="ArgumentException"><paramref name="actions"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException"><paramref name="keysArray"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException">Invalid arguments.</exception>
  public static void PrintDialogKeysLegend( string caption,
    string[] actions, ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray )
  {
    PrintDialogKeysLegend( false, caption, actions, keysArray, modifiersArray );
  }

  /// <summary>
  /// Prints the dialog keys legend alongside key values.
  /// </summary>
  /// <param name="insertBlankLine"> Determines whether to insert a blank line. </param>
  /// <param name="actions">   Array of action names. </param>
  /// <param name="keysArray">   Array of dialog keys. </param>
  /// <exception cref="ArgumentException"><paramref name="actions"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException"><paramref name="keysArray"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException">Invalid arguments.</exception>
  public static void PrintDialogKeysLegend(
    bool insertBlankLine, string[] actions, ConsoleKey[] keysArray )
  {
    // A null caption means no caption line is printed.
    PrintDialogKeysLegend( insertBlankLine, null, actions, keysArray);
  }

  /// <summary>
  /// Prints the dialog keys legend alongside key values.
  /// </summary>
  /// <param name="insertBlankLine"> Determines whether to insert a blank line. </param>
  /// <param name="actions">   Array of actions names. </param>
  /// <param name="keysArray">   Array of dialog keys. </param>
  /// <param name="modifiersArray">   Array of dialog keys modifiers. </param>
  /// <exception cref="ArgumentException"><paramref name="actions"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException"><paramref name="keysArray"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException">Invalid arguments.</exception>
  public static void PrintDialogKeysLegend(
    bool insertBlankLine, string[] actions, ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray )
  {
    PrintDialogKeysLegend( insertBlankLine, null, actions, keysArray, modifiersArray );
  }

  /// <summary>
  /// Prints the caption and dialog keys legend alongside key values.
  /// </summary>
  /// <param name="insertBlankLine"> Determines whether to insert a blank line. </param>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="actions">   Array of action names. </param>
  /// <param name="keysArray">   Array of dialog keys. </param>
  /// <exception cref="ArgumentException"><paramref name="actions"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException"><paramref name="keysArray"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException">Invalid arguments.</exception>
  public static void PrintDialogKeysLegend( 
    bool insertBlankLine, string caption, string[] actions, ConsoleKey[] keysArray )
  {
    // Null modifiers make every key print with no modifiers.
    PrintDialogKeysLegend( insertBlankLine, caption, actions, keysArray, null );
  }

  /// <summary>
  /// Prints the caption and dialog keys legend alongside key values.
  /// </summary>
  /// <param name="insertBlankLine"> Determines whether to insert a blank line. </param>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="actions">   Array of action names. </param>
  /// <param name="keysArray">   Array of dialog keys. </param>
  /// <param name="modifiersArray">   Array of dialog keys modifiers. </param>
  /// <exception cref="ArgumentException"><paramref name="actions"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException"><paramref name="keysArray"/> is <see langword="null"/>.</exception>
  /// <exception cref="ArgumentException">Invalid arguments.</exception>
  public static void PrintDialogKeysLegend( bool insertBlankLine, string caption,
    string[] actions, ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray )
  {
    // Verify keysArray and modifiersArray.
    if( keysArray.Length == 0 ||
      ( modifiersArray != null && modifiersArray.Length != keysArray.Length )
      || actions.Length != keysArray.Length )
      throw XArgCheck.ArgumentException_IncorrectArguments;

    // Print a blank line when requested.
    if( insertBlankLine )
      Print();

    // Print caption to this console, when specified.
    if( caption != null )
      PrintInformationCaption( caption );

    // Prepare array of dialog key names.
    int length = keysArray.Length;
    // After the check above, actions, keys and any modifiers have the same non-zero length, so
    // index i stays in range for each of them.
    string[] keys = new string[ length ];
    for( int i = 0; i < keys.Length; i = checked( i + 1 ) )
      keys[ i ] = KeyToString( keysArray.GetAtZeroBasedIndex( i ),
        ( ConsoleModifiers ) ( modifiersArray != null ? modifiersArray.GetAtZeroBasedIndex( i ) : 0 ) );

    // Print the 'method' list.
    PrintDashAlignedList( keys, DialogKeyColor, actions, DialogActionColor );
  }

  #endregion

  #region Output Methods

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="caption"> Caption of prompt. </param>
  public static void OutputArrowAlignedInputPrompt( string caption, int maxCaptionLength )
  {
    // The null binds to the ConsoleColor? parameter and is later replaced by InputCaptionColor.
    OutputArrowAlignedInputPrompt( caption, null, maxCaptionLength );
  }

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="caption"> Caption of prompt. </param>
  /// <param name="captionColor"> Color of caption. </param>
  public static void OutputArrowAlignedInputPrompt( string caption,
    ConsoleColor? captionColor, int maxCaptionLength )
  {
    OutputArrowAlignedInputPrompt( caption, captionColor, maxCaptionLength, null, null, null );
  }

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="caption"> Caption of prompt. </param>
  /// <param name="dashChar"> Char to dash align with. </param>
  public static void OutputArrowAlignedInputPrompt( string caption, int maxCaptionLength, char? dashChar )
  {
    OutputArrowAlignedInputPrompt( caption, maxCaptionLength, dashChar, null );
  }

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="caption"> Caption of prompt. </param>
  /// <param name="dashChar"> Char to dash align with. </param>
  /// <param name="pointerChar">  Char for point marker. </param>
  public static void OutputArrowAlignedInputPrompt( string caption, int maxCaptionLength, char? dashChar, char? pointerChar )
  {
    // Null caption and arrow colours are replaced by the Input* defaults in the final overload.
    OutputArrowAlignedInputPrompt( caption, null, maxCaptionLength, dashChar, pointerChar, null );
  }

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="caption"> Caption of prompt. </param>
  /// <param name="captionColor"> Color of caption. </param>
  /// <param name="dashChar"> Char to dash align with. </param>
  public static void OutputArrowAlignedInputPrompt( string caption, 
    ConsoleColor? captionColor, int maxCaptionLength, char? dashChar )
  {
    OutputArrowAlignedInputPrompt( caption, captionColor, maxCaptionLength, dashChar, null );
  }

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="caption"> Caption of prompt. </param>
  /// <param name="captionColor"> Color of caption. </param>
  /// <param name="dashChar"> Char to dash align with. </param>
  /// <param name="pointerChar">  Char for point marker. </param>
  public static void OutputArrowAlignedInputPrompt( string caption,
    ConsoleColor? captionColor, int maxCaptionLength, char? dashChar, char? pointerChar )
  {
    OutputArrowAlignedInputPrompt( caption, captionColor, maxCaptionLength, dashChar, pointerChar, null );
  }

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="caption"> Caption of prompt. </param>
  /// <param name="captionColor"> Color of caption. </param>
  /// <param name="dashChar"> Char to dash align with. </param>
  /// <param name="pointerChar">  Char for point marker. </param>
  /// <param name="arrowColor"> Arrow color. </param>
  public static void OutputArrowAlignedInputPrompt( string caption,
    ConsoleColor? captionColor, int maxCaptionLength, char? dashChar, char? pointerChar,
    ConsoleColor? arrowColor )
  {
    // Each null argument falls back to the matching Input* setting as it is read at this call, so
    // later changes to those settings apply to prompts printed afterwards.
    OutputArrowAlignedCaption( caption,
      captionColor ?? InputCaptionColor,
      maxCaptionLength,
      dashChar ?? InputArrowDashChar,
      pointerChar ?? InputArrowPointerChar,
      arrowColor ?? InputArrowColor );
  }

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="caption"> Caption of prompt. </param>
  public static void OutputArrowedInputPrompt( string caption )
  {
    OutputArrowedInputPrompt( caption, null, null, null, null );
  }

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="caption"> Caption of prompt. </param>
  /// <param name="captionColor"> Color of caption. </param>
  public static void OutputArrowedInputPrompt( string caption, ConsoleColor? captionColor )
  {
    OutputArrowedInputPrompt( caption, captionColor, null, null, null );
  }

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="caption"> Caption of prompt. </param>
  /// <param name="dashChar"> Char to dash align with. </param>
  public static void OutputArrowedInputPrompt( string caption, char? dashChar )
  {
    // The trailing null leaves the pointer character to its default.
    OutputArrowedInputPrompt( caption, dashChar, null );
  }

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="caption"> Caption of prompt. </param>
  /// <param name="dashChar"> Char to dash align with. </param>
  /// <param name="pointerChar">  Char for point marker. </param>
  public static void OutputArrowedInputPrompt( string caption, char? dashChar, char? pointerChar )
  {
    OutputArrowedInputPrompt( caption, null, dashChar, pointerChar, null );
  }

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="caption"> Caption of prompt. </param>
  /// <param name="captionColor"> Color of caption. </param>
  /// <param name="dashChar"> Char to dash align with. </param>
  public static void OutputArrowedInputPrompt( string caption, ConsoleColor? captionColor, char? dashChar )
  {
    OutputArrowedInputPrompt( caption, captionColor, dashChar, null );
  }

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="caption"> Caption of prompt. </param>
  /// <param name="captionColor"> Color of caption. </param>
  /// <param name="dashChar"> Char to dash align with. </param>
  /// <param name="pointerChar">  Char for point marker. </param>
  public static void OutputArrowedInputPrompt( string caption, ConsoleColor? captionColor, char? dashChar, char? pointerChar )
  {
    OutputArrowedInputPrompt( caption, captionColor, dashChar, pointerChar, null );
  }

  /// <summary>
  /// Prints input prompt that's dash aligned.
  /// </summary>
  /// <param name="caption"> Caption of prompt. </param>
  /// <param name="captionColor"> Color of caption. </param>
  /// <param name="dashChar"> Char to dash align with. </param>
  /// <param name="pointerChar">  Char for point marker. </param>
  /// <param name="arrowColor"> Arrow color. </param>
  public static void OutputArrowedInputPrompt( string caption,
    ConsoleColor? captionColor, char? dashChar, char? pointerChar, ConsoleColor? arrowColor )
  {
    // Passes 0 as the length to align to and hands nulls over unchanged, unlike the aligned
    // variant, which substitutes the Input* defaults first.
    OutputArrowAlignedCaption( caption,
      captionColor, 0, dashChar, pointerChar, arrowColor );
  }

  /// <summary>
  /// Modifies the specified input string with options.
  /// </summary>
  /// <param name="inputString"> An input string. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( ref string inputString )
  {
    // A null caption means no prompt is printed before input.
    return InputStringModify( null, ref inputString );
  }

  /// <summary>
  /// Modifies the specified input string with options.
  /// </summary>
  /// <param name="inputString"> An input string. </param>
  /// <param name="options"> Input options. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( ref string inputString, XConsoleInputOptions options )
  {
    return InputStringModify( null, ref inputString, options );
  }

  /// <summary>
  /// Modifies the specified input string with validation support.
  /// </summary>
  /// <param name="inputString"> An input string. </param>
  /// <param name="validationCallback"> Validation callback. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( ref string inputString, XValidateConsoleInputCallback validationCallback )
  {
    return InputStringModify( null, ref inputString, validationCallback );
  }

  /// <summary>
  /// Modifies the specified input string with options and validation support.
  /// </summary>
  /// <param name="inputString"> An input string. </param>
  /// <param name="options"> Input options. </param>
  /// <param name="validationCallback"> Validation callback. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( ref string inputString,
    XConsoleInputOptions options, XValidateConsoleInputCallback validationCallback )
  {
    return InputStringModify( null, ref inputString, options, validationCallback );
  }

  /// <summary>
  /// Modifies the specified input string with options.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="inputString"> An input string. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, ref string inputString )
  {
    // 0 is passed as the length to align the caption to.
    return InputStringModify( caption, 0, ref inputString );
  }

  /// <summary>
  /// Modifies the specified input string with options.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="inputString"> An input string. </param>
  /// <param name="options"> Input options. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption,
    ref string inputString, XConsoleInputOptions options )
  {
    return InputStringModify( caption, 0, ref inputString, options );
  }

  /// <summary>
  /// Modifies the specified input string with validation support.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="inputString"> An input string. </param>
  /// <param name="validationCallback"> Validation callback. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption,
    ref string inputString, XValidateConsoleInputCallback validationCallback )
  {
    return InputStringModify( caption, 0, ref inputString, validationCallback );
  }

  /// <summary>
  /// Modifies the specified input string with options and validation support.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="inputString"> An input string. </param>
  /// <param name="options"> Input options. </param>
  /// <param name="validationCallback"> Validation callback. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption,
    ref string inputString, XConsoleInputOptions options, XValidateConsoleInputCallback validationCallback )
  {
    return InputStringModify( caption, 0, ref inputString, options, validationCallback );
  }

  /// <summary>
  /// Modifies the specified input string with options.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="captionColor"> Caption color. </param>
  /// <param name="inputString"> An input string. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, ConsoleColor? captionColor,
    ref string inputString )
  {
    return InputStringModify( caption, captionColor, 0, ref inputString );
  }

  /// <summary>
  /// Modifies the specified input string with options.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="captionColor"> Caption color. </param>
  /// <param name="inputString"> An input string. </param>
  /// <param name="options"> Input options. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, ConsoleColor? captionColor,
    ref string inputString, XConsoleInputOptions options )
  {
    return InputStringModify( caption, captionColor, 0, ref inputString, options );
  }

  /// <summary>
  /// Modifies the specified input string with validation support.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="captionColor"> Caption color. </param>
  /// <param name="inputString"> An input string. </param>
  /// <param name="validationCallback"> Validation callback. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, ConsoleColor? captionColor,
    ref string inputString, XValidateConsoleInputCallback validationCallback )
  {
    return InputStringModify( caption, captionColor, 0, ref inputString, validationCallback );
  }

  /// <summary>
  /// Modifies the specified input string with options and validation support.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="captionColor"> Caption color. </param>
  /// <param name="inputString"> An input string. </param>
  /// <param name="options"> Input options. </param>
  /// <param name="validationCallback"> Validation callback. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, ConsoleColor? captionColor,
    ref string inputString, XConsoleInputOptions options, XValidateConsoleInputCallback validationCallback )
  {
    return InputStringModify( caption, captionColor, 0, ref inputString, options, validationCallback );
  }

  /// <summary>
  /// Modifies the specified input string with options.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="inputString"> An input string. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, int maxCaptionLength, ref string inputString )
  {
    // Null input colours fall back to InputForegroundColor and InputBackgroundColor; no options
    // and no validation callback.
    return InputStringModify( caption, null, maxCaptionLength, ref inputString, null, null,
      XConsoleInputOptions.None, null );
  }

  /// <summary>
  /// Modifies the specified input string with options.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="inputString"> An input string. </param>
  /// <param name="options"> Input options. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, int maxCaptionLength,
    ref string inputString, XConsoleInputOptions options )
  {
    return InputStringModify( caption, null, maxCaptionLength, ref inputString, 
      null, null, options, null );
  }

  /// <summary>
  /// Modifies the specified input string with validation support.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="inputString"> An input string. </param>
  /// <param name="validationCallback"> Validation callback. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, int maxCaptionLength,
    ref string inputString, XValidateConsoleInputCallback validationCallback )
  {
    return InputStringModify( caption, null, maxCaptionLength, ref inputString,
      null, null, XConsoleInputOptions.None, validationCallback );
  }

  /// <summary>
  /// Modifies the specified input string with options and validation support.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="inputString"> An input string. </param>
  /// <param name="options"> Input options. </param>
  /// <param name="validationCallback"> Validation callback. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, int maxCaptionLength,
    ref string inputString, XConsoleInputOptions options, XValidateConsoleInputCallback validationCallback )
  {
    return InputStringModify( caption, null, maxCaptionLength, ref inputString,
      null, null, options, validationCallback );
  }

  /// <summary>
  /// Modifies the specified input string with options.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="captionColor"> Caption color. </param>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="inputString"> An input string. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, ConsoleColor? captionColor,
    int maxCaptionLength, ref string inputString )
  {
    return InputStringModify( caption, captionColor, 
      maxCaptionLength, ref inputString, null, null,
      XConsoleInputOptions.None, null );
  }

  /// <summary>
  /// Modifies the specified input string with options.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="captionColor"> Caption color. </param>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="inputString"> An input string. </param>
  /// <param name="options"> Input options. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, ConsoleColor? captionColor,
    int maxCaptionLength, ref string inputString, XConsoleInputOptions options )
  {
    return InputStringModify( caption, captionColor,
      maxCaptionLength, ref inputString, null, null,
      options, null );
  }

  /// <summary>
  /// Modifies the specified input string with validation support.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="captionColor"> Caption color. </param>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="inputString"> An input string. </param>
  /// <param name="validationCallback"> Validation callback. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, ConsoleColor? captionColor, 
    int maxCaptionLength, ref string inputString, XValidateConsoleInputCallback validationCallback )
  {
    return InputStringModify( caption, captionColor,
      maxCaptionLength, ref inputString, null, null, 
      XConsoleInputOptions.None, validationCallback );
  }

  /// <summary>
  /// Modifies the specified input string with options and validation support.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="captionColor"> Caption color. </param>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="inputString"> An input string. </param>
  /// <param name="options"> Input options. </param>
  /// <param name="validationCallback"> Validation callback. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, ConsoleColor? captionColor, 
    int maxCaptionLength, ref string inputString, XConsoleInputOptions options, 
    XValidateConsoleInputCallback validationCallback )
  {
    return InputStringModify( caption, captionColor,
      maxCaptionLength, ref inputString, null, null, 
      options, validationCallback );
  }

  /// <summary>
  /// Modifies the specified input string with options.
  /// </summary>
  /// <param name="caption"> Caption to print. </param>
  /// <param name="captionColor"> Caption color. </param>
  /// <param name="maxCaptionLength"> The maximum length of caption to align prompt to. </param>
  /// <param name="inputString"> An input string. </param>
  /// <param name="foregroundColor"> Color of input. </param>
  /// <param name="backgroundColor"> Background color of the input. </param>
  /// <param name="options"> Input options. </param>
  /// <param name="validationCallback"> Validation callback. </param>
  /// <returns> <see langword="true"/> when value of <paramref name="inputString"/> has been modified
  /// to reflect a user input; otherwise, <see langword="false"/>. </returns>
  public static bool InputStringModify( string caption, ConsoleColor? captionColor, int maxCaptionLength,
    ref string inputString, ConsoleColor? foregroundColor, ConsoleColor? backgroundColor, 
    XConsoleInputOptions options, XValidateConsoleInputCallback validationCallback )
  {
    // Print caption, when specified.
    if( caption != null )
      OutputArrowAlignedInputPrompt( caption,
        captionColor != null ? captionColor.Value : InputCaptionColor,
        maxCaptionLength );

    // Lock the other output for the duration of operation.
    lock( typeof( XConsole ) )
    {
      // Apply defaults.
      foregroundColor = foregroundColor != null ? foregroundColor.Value : InputForegroundColor;
      // Both defaults are resolved inside the lock, before the colour retention below is created
      // with them.
      backgroundColor = backgroundColor != null ? backgroundColor.Value : InputBackgroundColor;

      // Remember input success in this variable.
      bool success = false;
      // Only XAbortConsoleInputException gets a newline here before it propagates; any other
      // exception leaves without one. On a normal return the newline below is printed whether or
      // not the string changed, after the retention scope has been disposed.
      try
      {
        // Modify input string at the desired prompt.
        // Try to set colors and input string.
        using( XConsoleColorRetention retention = new XConsoleColorRetention( foregroundColor, backgroundColor ) )
        {
          // Modify string and get result.
          string modifiedInputString = InputRoutine( retention, inputString, options, validationCallback );
          // A null result leaves inputString as it was and makes the method return false. Any
          // non-null result replaces it, even when the text is the same.
          if( modifiedInputString != null )
          {
            // Input string has been modified.
            inputString = modifiedInputString;
            success = true;
          }
        }
      }
      catch( XAbortConsoleInputException )
      {
        // Print a new line.
        Print();

        // Rethrow.
        throw;
      }

      // When operation has succeeded or has been cancelled,
      // print a new line.
      Print();

      // Return success flag.
      return success;
    }
  }

  #endregion

  #region Cancellation Options

  /// <summary>
  /// Gets or sets the format string for the dialog cancellation action when
  /// a cancel key has been pressed.
  /// </summary>
  public static string CancellationFormatString
  {
    // All three cancellation settings share _CancellationSyncObject_ for reads and writes.
    get { lock( _CancellationSyncObject_ ) return _CancellationFormatString_; }
    set
    {
      // Null is rejected before the lock is taken, so the previous format string stays in place.
      XArgCheck.VerifyNotNull( value );
      lock( _CancellationSyncObject_ )
        _CancellationFormatString_ = value;
    }
  }

  /// <summary>
  /// Gets or sets the color of cancellation operation when
  /// a cancel key has been pressed.
  /// </summary>
  public static ConsoleColor? CancellationColor
  {
    get { lock( _CancellationSyncObject_ ) return _CancellationColor_; }
    set
    {
      // No validation; null is stored like any other value.
      lock( _CancellationSyncObject_ )
        _CancellationColor_ = value;
    }
  }

  /// <summary>
  /// Gets or sets the beep frequency of the cancellation operation when
  /// a cancel key has been pressed.
  /// </summary>
  public static int CancellationBeepFrequency
  {
    get { lock( _CancellationSyncObject_ ) return _CancellationBeepFrequency_; }
    set
    {
      // An invalid frequency throws before the lock is taken, so the stored value is kept.
      XBeeper.VerifyFrequency( value );
      lock( _CancellationSyncObject_ )
        _CancellationBeepFrequency_ = value;
    }
  }

  #endregion
}

}
