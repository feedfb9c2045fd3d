using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Security.Permissions;
using System.ComponentModel;
using System.Windows.Threading;

namespace XHelpers
{
	// -----------------------------------------------------------------
	/// <summary>
	/// Provides additional capabilities for the <see cref="Window"/> class.
	/// </summary>
	[SecurityPermission(SecurityAction.LinkDemand, Unrestricted = true)]
	public class XWindow: Window
	{
		//
		// DEFAULTS
		//

		private const bool _SynchronizeIsBusyWithApplicationDefault_ = true;
		private const bool _CanCloseBusyDefault_ = false;
		private const bool _CanCloseDisabledDefault_ = false;
		private const bool _BlockKeyboardInputWhenBusyDefault_ = true;
		private const bool _BlockMouseInputWhenBusyDefault_ = true;
		private const bool _ApplyWaitCursorWhenBusyDefault_ = true;
		private const bool _GlassEffectDefault_ = false;	
		private const bool _DragMoveBehaviourDefault_ = false;	

		//
		// DEPENDENCY PROPERTIES
		//

		/// <summary>
		/// Identifies the <see cref="SynchronizeIsBusyWithApplication"/> dependency property.
		/// </summary>
		[DefaultValue(_SynchronizeIsBusyWithApplicationDefault_)]
		public static readonly DependencyProperty SynchronizeIsBusyWithApplicationProperty =		DependencyProperty.Register("SynchronizeIsBusyWithApplication", typeof(Boolean), typeof(Window), new FrameworkPropertyMetadata(_SynchronizeIsBusyWithApplicationDefault_));
		/// <summary>
		/// Identifies the <see cref="CanCloseBusy"/> dependency property.
		/// </summary>
		[DefaultValue(_CanCloseBusyDefault_)]
		public static readonly DependencyProperty CanCloseBusyProperty =						DependencyProperty.Register("CanCloseBusy", typeof(Boolean), typeof(Window), new FrameworkPropertyMetadata(_CanCloseBusyDefault_));
		/// <summary>
		/// Identifies the <see cref="CanCloseDisabled"/> dependency property.
		/// </summary>
		[DefaultValue(_CanCloseDisabledDefault_)]
		public static readonly DependencyProperty CanCloseDisabledProperty =					DependencyProperty.Register("CanCloseDisabled", typeof(Boolean), typeof(Window), new FrameworkPropertyMetadata(_CanCloseDisabledDefault_));
		/// <summary>
		/// Identifies the <see cref="BlockKeyboardInputWhenBusy"/> dependency property.
		/// </summary>
		[DefaultValue(_BlockKeyboardInputWhenBusyDefault_)]
		public static readonly DependencyProperty BlockKeyboardInputWhenBusyProperty =			DependencyProperty.Register("BlockKeyboardInputWhenBusy", typeof(Boolean), typeof(Window), new FrameworkPropertyMetadata(_BlockKeyboardInputWhenBusyDefault_));
		/// <summary>
		/// Identifies the <see cref="BlockMouseInputWhenBusy"/> dependency property.
		/// </summary>
		[DefaultValue(_BlockMouseInputWhenBusyDefault_)]
		public static readonly DependencyProperty BlockMouseInputWhenBusyProperty =				DependencyProperty.Register("BlockMouseInputWhenBusy", typeof(Boolean), typeof(Window), new FrameworkPropertyMetadata(_BlockMouseInputWhenBusyDefault_));
		/// <summary>
		/// Identifies the <see cref="ApplyWaitCursorWhenBusy"/> dependency property.
		/// </summary>
		[DefaultValue(_ApplyWaitCursorWhenBusyDefault_)]
		public static readonly DependencyProperty ApplyWaitCursorWhenBusyProperty =				DependencyProperty.Register("ApplyWaitCursorWhenBusy", typeof(Boolean), typeof(Window), new FrameworkPropertyMetadata(_ApplyWaitCursorWhenBusyDefault_));
		/// <summary>
		/// Identifies the <see cref="GlassEffect"/> dependency property.
		/// </summary>
		[DefaultValue(_GlassEffectDefault_)]
		public static readonly DependencyProperty GlassEffectProperty =								DependencyProperty.Register("GlassEffect", typeof(Boolean), typeof(Window), new FrameworkPropertyMetadata(_GlassEffectDefault_));
		/// <summary>
		/// Identifies the <see cref="IsGlassEffectActive"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsGlassEffectActiveProperty =						DependencyProperty.Register("IsGlassEffectActive", typeof(Boolean), typeof(Window));
		/// <summary>
		/// Identifies the <see cref="PreGlassEffectBackground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PreGlassEffectBackgroundProperty =				DependencyProperty.Register("PreGlassEffectBackground", typeof(Brush), typeof(Window));
		/// <summary>
		/// Identifies the <see cref="DragMoveBehaviour"/> dependency property.
		/// </summary>
		[DefaultValue(_DragMoveBehaviourDefault_)]
		public static readonly DependencyProperty DragMoveBehaviourProperty =						DependencyProperty.Register("DragMoveBehaviour", typeof(Boolean), typeof(Window), new FrameworkPropertyMetadata(_DragMoveBehaviourDefault_));
		/// <summary>
		/// Identifies the <see cref="IsBusy"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsBusyProperty =									DependencyProperty.Register("IsBusy", typeof(Boolean), typeof(Window), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(IsBusyChangedCallback)));		
		/// <summary>
		/// Identifies the <see cref="CloseDemand"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CloseDemandProperty						 =		DependencyProperty.Register("CloseDemand", typeof(Boolean), typeof(Window));
				
		//
		// ROUTED EVENTS
		//

		/// <summary>
		/// Identifies the <see cref="IsBusyChanged"/> routed event.
		/// </summary>
		public static readonly RoutedEvent IsBusyChangedEvent =		EventManager.RegisterRoutedEvent("IsBusyChanged", RoutingStrategy.Direct, typeof(RoutedPropertyChangedEventHandler<Boolean>), typeof(Window));
		/// <summary>
		/// Identifies the IsGlassEffectChanged routed event.
		/// </summary>
		public static readonly RoutedEvent IsGlassEffectChangedEvent =		EventManager.RegisterRoutedEvent("IsGlassEffectChanged", RoutingStrategy.Direct, typeof(RoutedPropertyChangedEventHandler<Boolean>), typeof(Window));

		//
		// PROPERTIES
		//

		/// <summary>
		/// Obtains the position of right edge of window relative to client area.
		/// </summary>
		public Double Right					{ get { return GetRight(this); } }
		/// <summary>
		/// Obtains the position of bottom edge of window relative to client area.
		/// </summary>
		public Double Bottom					{ get { return GetBottom(this); } }
		/// <summary>
		/// Gets or sets outer boundaries of the window (relative to screen).
		/// </summary>
		public Rect WindowRect							{ get { return GetWindowRect(this); } }
		/// <summary>
		/// Determines window handle.
		/// </summary>
		public IntPtr Handle										{ get { return GetHandle(this); } }
		/// <summary>
		/// Represents XHelpers extended version of "DialogResult" property.
		/// </summary>
		[TypeConverter(typeof(DialogResultConverter))]
		public Boolean? DialogResult
		{
			get { return GetDialogResult(this); }
			// This hides Window.DialogResult. Assignments made through an XWindow reference go
			// through SetDialogResult and can close a busy or disabled dialog. Assignments made
			// through a plain Window reference do not.
			set { SetDialogResult(this, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the window should synchronize its busy state with global configuration of application.
		/// </summary>
		[DefaultValue(_SynchronizeIsBusyWithApplicationDefault_)]
		public Boolean						SynchronizeIsBusyWithApplication	{ get { return GetSynchronizeIsBusyWithApplication(this); } set { SetSynchronizeIsBusyWithApplication(this, value); } }
		/// <summary>
		/// Gets or sets a value indicating whether this window can be closed while its busy state is active.
		/// </summary>
		[DefaultValue(_CanCloseBusyDefault_)]
		public Boolean						CanCloseBusy						{ get { return GetCanCloseBusy(this); } set { SetCanCloseBusy(this, value); } }
		/// <summary>
		/// Gets or sets a value indicating whether this window can be closed while it is disabled (see <see cref="UIElement.IsEnabled"/>).
		/// </summary>
		[DefaultValue(_CanCloseDisabledDefault_)]
		public Boolean						CanCloseDisabled					{ get { return GetCanCloseDisabled(this); } set { SetCanCloseDisabled(this, value); } }
		/// <summary>
		/// Gets or sets a value indiciating whether this window can block keyboard input when in busy state.
		/// </summary>
		[DefaultValue(_BlockKeyboardInputWhenBusyDefault_)]
		public Boolean						BlockKeyboardInputWhenBusy			{ get { return GetBlockKeyboardInputWhenBusy(this); } set { SetBlockKeyboardInputWhenBusy(this, value); } }
		/// <summary>
		/// Gets or sets a value indiciating whether this window can block mouse input when in busy state.
		/// </summary>
		[DefaultValue(_BlockMouseInputWhenBusyDefault_)]
		public Boolean						BlockMouseInputWhenBusy				{ get { return GetBlockMouseInputWhenBusy(this); } set { SetBlockMouseInputWhenBusy(this, value); } }
		/// <summary>
		/// Gets or sets a value indiciating whether this window applies busy cursor when in busy state.
		/// </summary>
		[DefaultValue(_ApplyWaitCursorWhenBusyDefault_)]
		public Boolean						ApplyWaitCursorWhenBusy				{ get { return GetApplyWaitCursorWhenBusy(this); } set { SetApplyWaitCursorWhenBusy(this, value); } }
		/// <summary>
		/// Gets or sets a value indicating whether this window should use Desktop Window Manager glass effect (Windows Aero)
		/// over specified part of its client area.
		/// </summary>
		/// <remarks>This option is ignored on operating systems older than Windows Vista.</remarks>
		[DefaultValue(_GlassEffectDefault_)]
		public Boolean						GlassEffect							{ get { return GetGlassEffect(this); } set { SetGlassEffect(this, value); } }
		/// <summary>
		/// Gets or sets a value indicating whether GlassEffect has been already applied to this window.
		/// </summary>
		public Boolean						IsGlassEffectActive					{ get { return GetIsGlassEffectActive(this); } set { SetIsGlassEffectActive(this, value); } }
		/// <summary>
		/// Gets or sets a value indicating whether user can move this window by dragging its client area.
		/// </summary>
		[DefaultValue(_DragMoveBehaviourDefault_)]
		public Boolean						DragMoveBehaviour					{ get { return GetDragMoveBehaviour(this); } set { SetDragMoveBehaviour(this, value); } }
		/// <summary>
		/// Gets or sets a value indicating whether this window is in busy state.
		/// </summary>
		public Boolean						IsBusy								{ get { return GetIsBusy(this); } set { SetIsBusy(this, value); } }
		/// <summary>
		/// Gets a value indicating whether the window was requested to close forcibly,
		/// regardless it was busy or disabled.
		/// </summary>
		public Boolean						CloseDemand							{ get { return GetCloseDemand(this); } }
		/// <summary>
		/// Represents the result of testing the window whether it can be closed.
		/// </summary>
		public Boolean						CanClose							{ get { return DetectCanClose(this); } }
			
		//
		// EVENTS
		//

		/// <summary>
		/// Raises when <see cref="IsBusy"/> property was changed.
		/// </summary>
		public event RoutedPropertyChangedEventHandler<Boolean> IsBusyChanged	
		{ 
			// The event is Direct-routed, so only handlers on this window hear it.
			add		{ AddHandler(IsBusyChangedEvent, value); } 
			remove	{ RemoveHandler(IsBusyChangedEvent, value); } 
		}
			
		//
		// METHODS
		//
		
		/// <summary>
		/// Moves window to the center of the work area.
		/// </summary>
		public void Center()													{ Center(null); }
		/// <summary>
		/// Moves window to the specified element's center.
		/// </summary>
		/// <param name="centerByElement">Element to center the window at. If <b>null</b>, then window will be centered at the work area.</param>
		public void Center(UIElement centerByElement)
		{
			Double left, top, width, height;
			if(centerByElement != null)
			{ // Around element
				Point elementPos = centerByElement.PointToScreen(new Point());
				width = (Double)centerByElement.GetValue(FrameworkElement.ActualWidthProperty);
				height = (Double)centerByElement.GetValue(FrameworkElement.ActualHeightProperty);
				// An element at screen point 100,100 that is 400 wide, with a window 300 wide,
				// gives left 100 + (400 - 300) / 2 = 150.
				left = elementPos.X + (width - ActualWidth) / 2;
				top = elementPos.Y + (height - ActualHeight) / 2;
			}
			else
			{ // Around screen
				// A work area of 0,0 1920x1040 and a window of 800x600 give left 560 and top 220.
				left = SystemParameters.WorkArea.Left + (SystemParameters.WorkArea.Width - ActualWidth) / 2;
				top = SystemParameters.WorkArea.Top + (SystemParameters.WorkArea.Height - ActualHeight) / 2;
				width = SystemParameters.WorkArea.Width;
				height = SystemParameters.WorkArea.Height;
			}

			// The position is clamped into the work area with Min first and Max last, so a window
			// larger than the work area keeps its left and top edges visible. With right edge 1920
			// and width 2000, Min gives at most -80, then Max with 0 yields 0.
			Left = Math.Max(Math.Min(left, SystemParameters.WorkArea.Right - ActualWidth), SystemParameters.WorkArea.Left);
			Top = Math.Max(Math.Min(top, SystemParameters.WorkArea.Bottom - ActualHeight), SystemParameters.WorkArea.Top);
		}

		/// <summary>
		/// Moves window.
		/// </summary>
		/// <param name="left">X-coordinate of window upper left corner (coordinates are relative to screen).</param>
		/// <param name="top">Y-coordinate of window upper left corner (coordinates are relative to screen).</param>
		public void SetPosition(Double left, Double top)										{ SetPosition(this, left, top); }
		/// <summary>
		/// Moves and resizes window.
		/// </summary>
		/// <param name="left">X-coordinate of window upper left corner (coordinates are relative to screen).</param>
		/// <param name="top">Y-coordinate of window upper left corner (coordinates are relative to screen).</param>
		/// <param name="width">Window width.</param>
		/// <param name="height">Window height</param>
		public void SetPositionAndSize(Double left, Double top, Double width, Double height)	{ SetPositionAndSize(this, left, top, width, height); }
		
		/// <summary>
		/// Closes the window even if it was busy or disabled.
		/// </summary>
		public new void Close()																	{ Close(this); }
		/// <summary>
		/// Opens an XHelpers window as a modal dialog.
		/// </summary>
		/// <returns>A bool? value that specifies whether the activity was accepted, which is the value of the DialogResult property before a window closes.</returns>
		public Boolean? ShowModal()																{ return ShowModal(null); }
		/// <summary>
		/// Opens an XHelpers window as a modal dialog specified the owner window.
		/// </summary>
		/// <param name="owner">The window that owns this window.</param>
		/// <returns>A bool? value that specifies whether the activity was accepted, which is the value of the DialogResult property before a window closes.</returns>
		public Boolean? ShowModal(Window owner)													{ if(owner != null) Owner = owner; return ShowDialog(); }
		/// <summary>
		/// Restores window from minimized state.
		/// </summary>
		public void Restore()																	{ Win32.ShowWindow(Handle, (int)Win32.ShowWindowCommands.Restore); }

		// Moves window be fit into work area
		/// <summary>
		/// Tries to move window to keep it inside the work area.
		/// </summary>
		public void TryFitIntoWorkArea()										{ TryFitIntoWorkArea(this); }


		//
		// EVENT HANDLERS
		//

		/// <summary>
		/// Called when window was created.
		/// </summary>
		/// <param name="e">The <see cref="EventArgs"/> of <see cref="Window.OnInitialized">base event</see>.</param>
		protected override void OnInitialized(EventArgs e)
		{
			base.OnInitialized(e);

			// Handlers are not attached in the designer, so design view never copies the
			// application busy state or touches the system menu.
			if(DesignerProperties.GetIsInDesignMode(this) == false)
			{
				Loaded += Window_Loaded;
				IsEnabledChanged += Window_IsEnabledChanged;
				IsBusyChanged += XWindow_IsBusyChanged;
			}
		}
		/// <summary>
		/// Called when window handle was created.
		/// </summary>
		/// <param name="e">The <see cref="EventArgs"/> of <see cref="Window.OnSourceInitialized">base event</see>.</param>
		protected override void OnSourceInitialized(EventArgs e)
		{
			base.OnSourceInitialized(e);

			// Glass needs the window handle and its HwndSource, which exist only from this point
			// on.
			if(GlassEffect)
				ApplyGlassEffect(this);

			var windowHandle = GetHwndSource(this);
			// The hook is what turns a refused system-menu Close into a sound and reacts to
			// composition changes. Without it, only OnClosing blocks closing.
			if(windowHandle != null)
				windowHandle.AddHook(HwndSourceHookRoutine);

			// Try to fit window into work area
			TryFitIntoWorkArea();

			// This is the first sync of the system menu Close item. Before the handle exists
			// UpdateSystemMenuCloseItem does nothing, so busy or enabled changes made earlier are
			// picked up only here.
			UpdateSystemMenuCloseItem(this);
		}

		/// <summary>
		/// Called when <see cref="IsBusy"/> property has been changed.
		/// </summary>
		/// <param name="args">Arguments of the <see cref="RoutedPropertyChangedEventArgs{Boolean}"/> type.</param>
		protected virtual void OnIsBusyChanged(RoutedPropertyChangedEventArgs<Boolean> args)
		{
			// The event is raised before the cursor changes, so a handler can set Handled to keep
			// the current cursor. Setting Cursor to null rather than Arrow drops the local value
			// when busy ends.
			RaiseEvent(args);
			if(args.Handled == false)
				if(ApplyWaitCursorWhenBusy)
					Cursor = args.NewValue == true? Cursors.Wait: null;
		}
		/// <summary>
		/// Called when <see cref="GlassEffect"/> property has been changed.
		/// </summary>
		/// <param name="args">Arguments of the <see cref="RoutedPropertyChangedEventArgs{Boolean}"/> type.</param>
		protected virtual void OnIsGlassEffectChanged(RoutedPropertyChangedEventArgs<Boolean> args)
		{
			if(IsInitialized)
				throw new XOperationFailedException("\"GlassEffect\" property can not be changed after initialization of window.");
		}
		/// <summary>
		/// Called when window becomes an active window.
		/// </summary>
		/// <param name="e">The <see cref="EventArgs"/> of <see cref="Window.OnActivated">base event</see>.</param>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			// Notifies the application only after the base activation handling has run.
			XApplication.RaiseWindowActivated(this);
		}
		/// <summary>
		/// Called when left mouse button was pressed.
		/// </summary>
		/// <param name="e">The <see cref="MouseButtonEventArgs"/> of <see cref="Window.OnMouseLeftButtonDown">base event</see>.</param>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			// Dragging starts only when the press lands on the window itself rather than on a
			// child element, and nothing handled it first. The left button is down here, as
			// DragMove requires.
			if(e.Handled == false)
				if(DragMoveBehaviour)
					if(e.Source == this)
						DragMove();
		}
		// Executed when window was loaded
		private void Window_Loaded(Object sender, RoutedEventArgs e)
		{
			Loaded -= Window_Loaded;	// Would not occur once again

			// Busy state is copied from the application once, at first load. Later application
			// changes are not picked up here.
			if(SynchronizeIsBusyWithApplication)
				IsBusy = XApplication.IsBusy;
		}
		// Triggers
		private IntPtr HwndSourceHookRoutine(IntPtr hwnd, Int32 msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
		{ 
			// An SC_CLOSE request, such as Close from the system menu, is swallowed with a sound
			// while DetectCanClose is false. That is the case while the window is busy without
			// CanCloseBusy, or disabled without CanCloseDisabled. CloseDemand is not consulted
			// here, only in OnClosing.
			if(msg == Win32.WM_SYSCOMMAND)
				if((UInt32)wParam == Win32.SC_CLOSE)
					if(DetectCanClose(this) == false) // Block system menu Close item while window can not be closed
					{
						XSound.PlayDisabled();
						handled = true;
					}

			// When desktop composition is toggled, glass is reapplied or undone. Undoing resets
			// IsGlassEffectActive, which is what lets ApplyGlassEffect run again on the next
			// switch back on instead of returning early. The message is marked handled whether or
			// not the window uses glass.
			if(msg == Win32.WM_DWMCOMPOSITIONCHANGED)
			{
				// Throws if the handle belongs to no window of the current application.
				var window = FromHandle(hwnd);
				if(GetGlassEffect(window))
					if(IsCompositionEnabled)
						ApplyGlassEffect(window);
					else
					{
						// A window whose background was never saved falls back to the system
						// window brush.
						window.Background = GetPreGlassEffectBackground(window) ?? SystemColors.WindowBrush;
						SetIsGlassEffectActive(window, false);
					}

				handled = true;
			}			

			return IntPtr.Zero;
		}		
		// Block input routines
		/// <exclude />
		protected override void OnPreviewKeyDown(KeyEventArgs e)							{ if(IsBusy && BlockKeyboardInputWhenBusy) e.Handled = true; else base.OnPreviewKeyDown(e); }
		/// <exclude />
		protected override void OnPreviewKeyUp(KeyEventArgs e)								{ if(IsBusy && BlockKeyboardInputWhenBusy) e.Handled = true; else base.OnPreviewKeyUp(e); }
		/// <exclude />
		protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)		{ if(IsBusy && BlockMouseInputWhenBusy) e.Handled = true; else base.OnPreviewMouseLeftButtonDown(e); }
		/// <exclude />
		protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)			{ if(IsBusy && BlockMouseInputWhenBusy) e.Handled = true; else base.OnPreviewMouseLeftButtonUp(e); }
		/// <exclude />
		protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)		{ if(IsBusy && BlockMouseInputWhenBusy) e.Handled = true; else base.OnPreviewMouseRightButtonDown(e); }
		/// <exclude />
		protected override void OnPreviewMouseRightButtonUp(MouseButtonEventArgs e)			{ if(IsBusy && BlockMouseInputWhenBusy) e.Handled = true; else base.OnPreviewMouseRightButtonUp(e); }
		/// <exclude />
		protected override void OnPreviewMouseDown(MouseButtonEventArgs e)					{ if(IsBusy && BlockMouseInputWhenBusy) e.Handled = true; else base.OnPreviewMouseDown(e); }
		/// <exclude />
		protected override void OnPreviewMouseUp(MouseButtonEventArgs e)					{ if(IsBusy && BlockMouseInputWhenBusy) e.Handled = true; else base.OnPreviewMouseUp(e); }
		/// <exclude />
		protected override void OnPreviewMouseDoubleClick(MouseButtonEventArgs e)			{ if(IsBusy && BlockMouseInputWhenBusy) e.Handled = true; else base.OnPreviewMouseDoubleClick(e); }
		/// <exclude />
		protected override void OnPreviewMouseMove(MouseEventArgs e)						{ if(IsBusy && BlockMouseInputWhenBusy) e.Handled = true; else base.OnPreviewMouseMove(e); }
		/// <exclude />
		protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)					{ if(IsBusy && BlockMouseInputWhenBusy) e.Handled = true; else base.OnPreviewMouseWheel(e); }

		// Cancel closing event, if need
		/// <exclude />
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// A refused close skips base.OnClosing, so Closing handlers are not raised for it.
			// When closing is allowed they run and may still cancel.
			if(CancelClosing(this)) e.Cancel = true;
			else base.OnClosing(e);
		}

		// Update close item of system menu to correspond current window state
		private void XWindow_IsBusyChanged(Object sender, RoutedPropertyChangedEventArgs<Boolean> e)
		{ UpdateSystemMenuCloseItem(this); }
		// Update close item of system menu to correspond current window state
		private void Window_IsEnabledChanged(Object sender, DependencyPropertyChangedEventArgs e)
		{ UpdateSystemMenuCloseItem(this); }
	
		//
		// PROCEDURES
		//
			
		/// <summary>
		/// Determines whether Desktop Window Manager composition support is enabled.
		/// </summary>
		public static Boolean IsCompositionEnabled
		{
			get
			{
				// Before Vista the DWM function is never called and composition counts as off.
				if(XOperatingSystem.IsWindowsVistaOrLater() == false)
					return false;

				Int32 isEnabled;
				// A negative HRESULT means failure. Any nonzero isEnabled counts as enabled.
				if(Win32.DwmIsCompositionEnabled(out isEnabled) < 0)
					throw XOpFailedExceptionCreation.Win32FunctionFailed("DwmIsCompositionEnabled");
				return isEnabled != 0;
			}
		}
	
		// Dependency properties
		/// <summary>
		/// Gets a value specified the window should synchronize its busy state with global configuration of application.
		/// </summary>
		/// <param name="window"></param>
		public static Boolean GetSynchronizeIsBusyWithApplication(Window window)	{ return (Boolean)window.GetValue(SynchronizeIsBusyWithApplicationProperty); }
		/// <summary>
		/// Sets a value specified the window should synchronize its busy state with global configuration of application.
		/// </summary>
		/// <param name="window"></param>
		/// <param name="value"></param>
		public static void	   SetSynchronizeIsBusyWithApplication(Window window, Boolean value)
																								{ window.SetValue(SynchronizeIsBusyWithApplicationProperty, value); }
		/// <summary>
		/// Gets a value specified whether the window can be closed while its busy state is active.
		/// </summary>
		/// <param name="window"></param>
		public static Boolean GetCanCloseBusy(Window window)						{ return (Boolean)window.GetValue(CanCloseBusyProperty); }
		/// <summary>
		/// Sets a value specified whether the window can be closed while its busy state is active.
		/// </summary>
		/// <param name="window"></param>
		/// <param name="value"></param>
		public static void	   SetCanCloseBusy(Window window, Boolean value)		{ window.SetValue(CanCloseBusyProperty, value); }
		/// <summary>
		/// Gets a value specified whether the window can be closed while it is disabled.
		/// </summary>
		/// <param name="window"></param>
		public static Boolean GetCanCloseDisabled(Window window)					{ return (Boolean)window.GetValue(CanCloseDisabledProperty); }
		/// <summary>
		/// Sets a value specified whether the window can be closed while it is disabled.
		/// </summary>
		/// <param name="window"></param>
		/// <param name="value"></param>
		public static void	   SetCanCloseDisabled(Window window, Boolean value)	{ window.SetValue(CanCloseDisabledProperty, value); }
		/// <summary>
		/// Gets a value indicating whether the window can block keyboard input when busy.
		/// </summary>
		/// <param name="window"></param>
		public static Boolean GetBlockKeyboardInputWhenBusy(Window window)			{ return (Boolean)window.GetValue(BlockKeyboardInputWhenBusyProperty); }
		/// <summary>
		/// Sets a value indicating whether the window can block keyboard input when busy.
		/// </summary>
		/// <param name="window"></param>
		/// <param name="value"></param>
		public static void	   SetBlockKeyboardInputWhenBusy(Window window, Boolean value)
																								{ window.SetValue(BlockKeyboardInputWhenBusyProperty, value); }
		/// <summary>
		/// Gets a value indicating whether the window can block mouse input when busy.
		/// </summary>
		/// <param name="window"></param>
		public static Boolean GetBlockMouseInputWhenBusy(Window window)				{ return (Boolean)window.GetValue(BlockMouseInputWhenBusyProperty); }
		/// <summary>
		/// Sets a value indicating whether the window can block mouse input when busy.
		/// </summary>
		/// <param name="window"></param>
		/// <param name="value"></param>
		public static void	   SetBlockMouseInputWhenBusy(Window window, Boolean value)
																								{ window.SetValue(BlockMouseInputWhenBusyProperty, value); }
		/// <summary>
		/// Gets a value indicating whether the window applies busy cursor when busy.
		/// </summary>
		/// <param name="window"></param>
		public static Boolean GetApplyWaitCursorWhenBusy(Window window)				{ return (Boolean)window.GetValue(ApplyWaitCursorWhenBusyProperty); }
		/// <summary>
		/// Sets a value indicating whether the window applies busy cursor when busy.
		/// </summary>
		/// <param name="window"></param>
		/// <param name="value"></param>
		public static void	   SetApplyWaitCursorWhenBusy(Window window, Boolean value)
																								{ window.SetValue(ApplyWaitCursorWhenBusyProperty, value); }
		/// <summary>
		/// Gets a value specified whether the window should use Desktop Window Manager glass effect (Windows Aero)
		/// over specified part of its client area.
		/// </summary>
		/// <remarks>This option is ignored on operating systems older than Windows Vista.</remarks>
		/// <param name="window"></param>
		public static Boolean GetGlassEffect(Window window)							{ return (Boolean)window.GetValue(GlassEffectProperty); }
		/// <summary>
		/// Sets a value specified whether the window should use Desktop Window Manager glass effect (Windows Aero)
		/// over specified part of its client area.
		/// </summary>
		/// <remarks>This option is ignored on operating systems older than Windows Vista.</remarks>
		/// <param name="window"></param>
		/// <param name="value"></param>
		public static void	   SetGlassEffect(Window window, Boolean value)			{ window.SetValue(GlassEffectProperty, value); }
		/// <summary>
		/// Gets a value indicating whether Desktop Window Manager glass effect (Windows Aero)
		/// had been applied to the window.
		/// </summary>
		/// <param name="window"></param>
		public static Boolean GetIsGlassEffectActive(Window window)					{ return (Boolean)window.GetValue(IsGlassEffectActiveProperty); }
		/// <summary>
		/// Sets a value indicating whether Desktop Window Manager glass effect (Windows Aero)
		/// had been applied to the window.
		/// </summary>
		/// <param name="window"></param>
		/// <param name="value"></param>
		public static void	   SetIsGlassEffectActive(Window window, Boolean value)	{ window.SetValue(IsGlassEffectActiveProperty, value); }
		/// <exclude />
		public static Brush GetPreGlassEffectBackground(Window window) { return (Brush)window.GetValue(PreGlassEffectBackgroundProperty); }
		/// <exclude />
		public static void SetPreGlassEffectBackground(Window window, Brush value) { window.SetValue(PreGlassEffectBackgroundProperty, value); }
		/// <summary>
		/// Gets a value indicating whether user can move the window by dragging its client area.
		/// </summary>
		/// <param name="window"></param>
		public static Boolean GetDragMoveBehaviour(Window window)					{ return (Boolean)window.GetValue(DragMoveBehaviourProperty); }
		/// <summary>
		/// Sets a value indicating whether user can move the window by dragging its client area.
		/// </summary>
		/// <param name="window"></param>
		/// <param name="value"></param>
		public static void	   SetDragMoveBehaviour(Window window, Boolean value)	{ window.SetValue(DragMoveBehaviourProperty, value); }
		/// <summary>
		/// Gets a value indicating that window is busy.
		/// </summary>
		/// <param name="window"></param>
		public static Boolean GetIsBusy(Window window)								{ return (Boolean)window.GetValue(IsBusyProperty); }
		/// <summary>
		/// Sets a value indicating that window is busy.
		/// </summary>
		/// <param name="window"></param>
		/// <param name="value"></param>
		public static void	   SetIsBusy(Window window, Boolean value)				{ window.SetValue(IsBusyProperty, value); }
		/// <summary>
		/// Gets a value indicating whether the window was requested to close forcibly,
		/// regardless it was busy or disabled.
		/// </summary>
		/// <param name="window"></param>
		/// <returns></returns>
		public static Boolean GetCloseDemand(Window window)							{ return (Boolean)window.GetValue(CloseDemandProperty); }


		//
		// HELPER METHODS
		//
	
		/// <summary>
		/// Detects whether the specified window can be closed.
		/// </summary>
		/// <param name="window"></param>
		public static Boolean DetectCanClose(Window window)
				{ return (GetIsBusy(window) == false || GetCanCloseBusy(window)) && (window.IsEnabled || GetCanCloseDisabled(window)); }

		/// <summary>
		/// Obtains working area handle of a window.
		/// </summary>
		/// <param name="window">Window object.</param>
		public static IntPtr GetHandle(Window window)
		{
			XArgCheck.VerifyNotNull(window);
			// The handle is zero until the HWND has been created. UpdateSystemMenuCloseItem relies
			// on that to skip early calls.
			return new WindowInteropHelper(window).Handle;
		}
		/// <summary>
		/// Gets a XHelpers window reference by its window handle.
		/// </summary>
		public static Window FromHandle(IntPtr hWnd)
		{
			XArgCheck.VerifyNotZeroPointer(hWnd);

			// Only windows of the current Application are searched, and the first match wins.
			foreach(Window window in Application.Current.Windows)
				if(GetHandle(window) == hWnd)
					return window;

			throw new XOperationFailedException("Can not find window by its handle.");
		}
		/// <summary>
		/// Gets a HwndSource object that represents HWND.
		/// </summary>
		/// <param name="window"></param>
		public static HwndSource GetHwndSource(Window window)
		{
			XArgCheck.VerifyNotNull(window);
			// The result can be null. OnSourceInitialized checks for that before adding the hook.
			return HwndSource.FromHwnd(GetHandle(window));
		}


		/// <summary>
		/// Closes the window even if it was busy or disabled.
		/// </summary>
		/// <param name="window"></param>
		public static void Close(Window window)											
		{
			// CloseDemand is set before Close, so OnClosing, through CancelClosing, lets the
			// window close even while it is busy or disabled. The flag is never cleared
			// afterwards, so any later closing attempt on the same window is also let through.
			XDispatcher.Synchronize(() => 
			{
				window.SetValue(CloseDemandProperty, true);
				window.Close();
			});
		}
		/// <summary>
		/// Gets a value specified the window as a dialog box. 
		/// </summary>
		/// <param name="window">The dialog window object.</param>
		/// <returns></returns>
		public static Boolean? GetDialogResult(Window window) { return XDispatcher.Synchronize(() => window.DialogResult); }
		/// <summary>
		/// Sets a value specified the window as a dialog box. 
		/// </summary>
		/// <param name="window">The dialog window object.</param>
		/// <param name="value">Dialog result.</param>
		public static void SetDialogResult(Window window, Boolean? value)
		{
			XDispatcher.Synchronize(() => 
			{
				// Only a true or false result marks the close as demanded. Assigning a non-null
				// DialogResult to a modal window closes it, so the flag must already be set when
				// OnClosing runs. Assigning null leaves the busy and disabled checks in force.
				if(value != null)
					window.SetValue(CloseDemandProperty, true);
				window.DialogResult = value;
			});
		}

		/// <summary>
		/// Opens an XHelpers window as a modal dialog.
		/// </summary>
		/// <remarks>
		/// This method overload saves mouse cursor state before and after window opening, if saveCursor flag is set.
		/// Also, user will not be able to interact with application except the window as long as window has been open.
		/// </remarks>
		/// <param name="windowType">Type of window to be created.</param>
		/// <param name="saveCursor">A value indicating whether to save cursor state.</param>
		/// <returns>A bool? value that specifies whether the activity was accepted, which is the value of the DialogResult property before a window closes.</returns>
		public static Boolean? ShowModal(Type windowType, Boolean saveCursor)			{ return ShowModal(windowType, null, saveCursor); }
		/// <summary>
		/// Opens an XHelpers window as a modal dialog.
		/// </summary>
		/// <remarks>
		/// This method overload saves mouse cursor state before and after window opening, if saveCursor flag is set.
		/// Also, user will not be able to interact with application except the window as long as window has been open.
		/// </remarks>
		/// <param name="windowType">Type of window to be created.</param>
		/// <param name="owner">The window that owns this window.</param>
		/// <param name="saveCursor">A value indicating whether to save cursor state.</param>
		/// <returns>A bool? value that specifies whether the activity was accepted, which is the value of the DialogResult property before a window closes.</returns>
		public static Boolean? ShowModal(Type windowType, Window owner, Boolean saveCursor)
		{
			// The type is checked before the cursor is captured or any instance is created.
			if(XType.IsTypeOf(windowType, typeof(Window)) == false)
				throw new ArgumentException("Type \"Window\" was expected.");

			Cursor oldCursor = null;
			if(saveCursor)
				oldCursor = XCursor.Current;
			Window window = (Window)XType.CreateInstance(windowType);
			if(owner != null)
				window.Owner = owner;
			// This blocks until the dialog closes. The cursor is restored only after ShowDialog
			// returns.
			Boolean? result = window.ShowDialog();
			if(saveCursor)
				XCursor.Override(oldCursor);
			return result;
		}

		/// <summary>
		/// Enables the <b>System Menu Close item</b>.
		/// </summary>
		/// <param name="window">Window to be effected.</param>
		/// <returns>true if operation succeded; false otherwise.</returns>
		public static Boolean EnableSystemMenuCloseItem(Window window)					{ return EnableSystemMenuCloseItem(window, true); }
		/// <summary>
		/// Enables or disables the <b>System Menu close item</b>.
		/// </summary>
		/// <param name="window">Window to be effected.</param>
		/// <param name="enable">Enable close item if true, disable it otherwise.</param>
		/// <returns>true if operation succeded; false otherwise.</returns>
		public static Boolean EnableSystemMenuCloseItem(Window window, Boolean enable)
		{
			// With false, the handle is of the menu the window actually shows, so the change is
			// visible to the user.
			IntPtr hMenu = Win32.GetSystemMenu(GetHandle(window), false);
			if(hMenu == IntPtr.Zero)
				throw new XOperationFailedException("Can not obtain system menu handle of window.");

			// EnableMenuItem returns 0xFFFFFFFF when the item does not exist and the previous
			// state otherwise, so any other value counts as success.
			return Win32.EnableMenuItem(hMenu, Win32.SC_CLOSE, enable? Win32.MF_ENABLED: Win32.MF_GRAYED) != 0xffffffff;
		}
		/// <summary>
		/// Disables the <b>System Menu Close item</b>.
		/// </summary>
		/// <param name="window">Window to be effected.</param>
		/// <returns>true if operation succeded; false otherwise.</returns>
		public static Boolean DisableSystemMenuCloseItem(Window window)					{ return EnableSystemMenuCloseItem(window, false); }

		/// <summary>
		/// Updates the <b>System Menu Close item</b> on the basis of window state.
		/// </summary>
		/// <param name="window">Window to be effected.</param>
		public static void UpdateSystemMenuCloseItem(Window window)						{ if(GetHandle(window) != IntPtr.Zero) EnableSystemMenuCloseItem(window, DetectCanClose(window)); }
		/// <summary>
		/// Determines whether the window can be closed.
		/// </summary>
		/// <param name="window">Window to be effected.</param>
		/// <returns>true if window can not be closed; false otherwise.</returns>
		public static Boolean CancelClosing(Window window)								{ return DetectCanClose(window) == false && GetCloseDemand(window) == false; }

		/// <summary>
		/// Obtains the position of right edge of the window relative to client area.
		/// </summary>
		/// <param name="window">Window to be effected.</param>
		public static Double GetRight(Window window)									{ return window.Left + window.ActualWidth; }
		/// <summary>
		/// Obtains the position of bottom edge of the window relative to client area.
		/// </summary>
		/// <param name="window">Window to be effected.</param>
		public static Double GetBottom(Window window)									{ return window.Top + window.ActualHeight; }
		/// <summary>
		/// Gets the outer boundaries of the window (relative to screen).
		/// </summary>
		/// <param name="window">Window to be effected.</param>
		public static Rect GetWindowRect(Window window)
		{
			Win32.RECT rect;
			// The RECT is in device pixels and includes the frame. Width and height come from the
			// edges: Left 100 and Right 900 give 800 pixels, which are then converted to units.
			if(Win32.GetWindowRect(GetHandle(window), out rect) == false)
				throw XWin32Error.CreateExceptionFromLastError();
			return new Rect(XVideo.PixelsToUnitsX(rect.Left), XVideo.PixelsToUnitsY(rect.Top), XVideo.PixelsToUnitsX(rect.Right - rect.Left), XVideo.PixelsToUnitsY(rect.Bottom - rect.Top));
		}
		/// <summary>
		/// Moves a window.
		/// </summary>
		/// <param name="window">The window to be moved.</param>
		/// <param name="left">X-coordinate of window upper left corner (coordinates are relative to screen).</param>
		/// <param name="top">Y-coordinate of window upper left corner (coordinates are relative to screen).</param>
		// Move window
		public static void SetPosition(Window window, Double left, Double top)
			{ SetPositionAndSize(window, left, top, window.ActualWidth, window.ActualHeight); }
		// Resize and move window
		/// <summary>
		/// Moves and resizes a window.
		/// </summary>
		/// <param name="window">The window to be moved and resized.</param>
		/// <param name="left">X-coordinate of window upper left corner (coordinates are relative to screen).</param>
		/// <param name="top">Y-coordinate of window upper left corner (coordinates are relative to screen).</param>
		/// <param name="width">Window width.</param>
		/// <param name="height">Window height</param>
		public static void SetPositionAndSize(Window window, Double left, Double top, Double width, Double height)
		{
			// Units are converted to pixels for SetWindowPos. SWP_NOZORDER keeps the z-order, so
			// the zero insert-after handle is ignored. Failure throws with the last Win32 error.
			if(Win32.SetWindowPos(GetHandle(window), IntPtr.Zero, XVideo.UnitsToPixelsX(left), 
					XVideo.UnitsToPixelsY(top), XVideo.UnitsToPixelsX(width), XVideo.UnitsToPixelsY(height), Win32.SWP_NOZORDER) == false)
				throw new Win32Exception();
		}

		/// <summary>
		/// Tries to move a window to keep it inside the work area.
		/// </summary>
		/// <param name="window">Window to be effected.</param>
		/// <returns>true if the work area allows the window to be maneuvered so that it fits its boundaries; false otherwise.</returns>
		public static Boolean TryFitIntoWorkArea(Window window)
		{
			// This is the same clamp as in Center: Min against the far edge, then Max against the
			// near one, so the top-left wins when the window is larger. In a work area spanning 0
			// to 1920, a window at left 1500 that is 600 wide moves to 1320.
			Rect workArea = SystemParameters.WorkArea;
			SetPosition(window, Math.Max(workArea.Left, Math.Min(window.Left, workArea.Right - window.ActualWidth)), 
							Math.Max(workArea.Top, Math.Min(window.Top, workArea.Bottom - window.ActualHeight)));

			// The check runs after the move. It is false when the window is wider or taller than
			// the work area: a 2000-wide window moved to left 0 still ends at 2000, past 1920.
			return window.Left >= workArea.Left && GetRight(window) <= workArea.Right &&
				window.Top >= workArea.Top && GetBottom(window) <= workArea.Bottom;
		}

		/// <summary>
		/// Extends the client area into the non-client area.
		/// </summary>
		/// <param name="window">Window to be effected.</param>
		/// <param name="leftWidth">Width of the left border that retains its size.</param>
		/// <param name="topHeight">Height of the top border that retains its size.</param>
		/// <param name="rightWidth">Width of the right border that retains its size.</param>
		/// <param name="bottomHeight">Height of the bottom border that retains its size.</param>
		public static void ExtendFrameIntoClientArea(Window window, Double leftWidth, Double topHeight, Double rightWidth, Double bottomHeight)
		{ ExtendFrameIntoClientArea(window, XVideo.UnitsToPixelsX(leftWidth), XVideo.UnitsToPixelsY(topHeight), XVideo.UnitsToPixelsX(rightWidth), XVideo.UnitsToPixelsY(bottomHeight)); }
		/// <summary>
		/// Extends the client area into the non-client area.
		/// </summary>
		/// <param name="window">Window to be effected.</param>
		/// <param name="leftWidth">Width of the left border that retains its size.</param>
		/// <param name="topHeight">Height of the top border that retains its size.</param>
		/// <param name="rightWidth">Width of the right border that retains its size.</param>
		/// <param name="bottomHeight">Height of the bottom border that retains its size.</param>
		public static void ExtendFrameIntoClientArea(Window window, Int32 leftWidth, Int32 topHeight, Int32 rightWidth, Int32 bottomHeight)
		{
			Win32.MARGINS margins = new Win32.MARGINS();
			margins.cxLeftWidth = leftWidth;
			margins.cyTopHeight = topHeight;
			margins.cxRightWidth = rightWidth;
			margins.cyBottomHeight = bottomHeight;

			// A negative HRESULT means failure.
			if(Win32.DwmExtendFrameIntoClientArea(GetHandle(window), ref margins) < 0)
				throw XOpFailedExceptionCreation.Win32FunctionFailed("DwmExtendFrameIntoClientArea");
		}
		/// <summary>
		/// Applies Desktop Window Manager glass effect to the window.
		/// </summary>
		public static Boolean ApplyGlassEffect(Window window)
		{
			// If glass is already applied there is nothing to do, so repeated calls keep the
			// originally saved background.
			if(GetIsGlassEffectActive(window))
				return true;

			// Without composition nothing changes and the caller gets false. The window keeps its
			// own background.
			if(IsCompositionEnabled == false)
				return false;

			// The background is saved before it is replaced, so the composition-off path in the
			// hook can restore it.
			SetPreGlassEffectBackground(window, window.Background);
			// Both the HWND composition background and the WPF background must be transparent for
			// the glass behind them to show.
			GetHwndSource(window).CompositionTarget.BackgroundColor = Colors.Transparent;
			window.Background = Brushes.Transparent;
			// Margins of -1 extend the frame over the whole client area.
			ExtendFrameIntoClientArea(window, -1, -1, -1, -1);
			SetIsGlassEffectActive(window, true);
			return true;
		}

		static XWindow()
		{
			// Runs once, after the static fields above are initialized and before the first use of
			// XWindow.
			Library.Access();
		}

		// Execute IsBusyChanged event
		private static void IsBusyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// The properties are registered with Window as owner, so IsBusy can be set on any
			// Window. This cast assumes it is never set on another kind of object.
			Window window = (Window)d;
			RoutedPropertyChangedEventArgs<Boolean> eventArgs = new RoutedPropertyChangedEventArgs<Boolean>((Boolean)e.OldValue, (Boolean)e.NewValue, IsBusyChangedEvent);
			// Only XWindow gets the virtual hook with its wait cursor. A plain Window just raises
			// the routed event.
			if(window is XWindow)
				((XWindow)window).OnIsBusyChanged(eventArgs);
			else
				window.RaiseEvent(eventArgs);
		}
	}
	// -----------------------------------------------------------------
}
