/*
 * A Page base that finishes the navigation wait and sets up focus each time it loads, and offers
 * empty virtual command and key hooks for derived pages. Outside the designer, loading runs
 * App.CompleteNavigation first, then adds gesture tool tips, requeries commands, clears the main
 * window's focused element, optionally focuses the first element and removes a back entry.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DradaNia
{
public class CustomPage : Page
{	public bool FocusFirstElementOnLoad{get;set;}

	public new DependencyObject VisualParent
	{	get {return base.VisualParent;}
	}
	
	public CustomPage()
	{	FocusFirstElementOnLoad = true;
		Loaded += (sender, e) => {if(!DesignerProperties.GetIsInDesignMode(this)) App.CompleteNavigation();}; //before the page's own Loaded handler, which may start an operation
	}

	//================================================================================================
	public virtual void DoCommandExecuted(object sender, ExecutedRoutedEventArgs e) {}
	public virtual void DoCommandCanExecute(object sender, CanExecuteRoutedEventArgs e) {}
	public virtual void DoKeyDown(object sender, KeyEventArgs e) {}

	//================================================================================================
	protected override void OnInitialized(EventArgs e)
	{	base.OnInitialized(e);
		
		if(DesignerProperties.GetIsInDesignMode(this))
			return;
		
		// Subscribed after the constructor's handler, so Page_Loaded runs after
		// CompleteNavigation.
		Loaded += Page_Loaded;
	}
	void Page_Loaded(object sender, RoutedEventArgs e)
	{	XHelpers.XInput.ProvideToolTipsWithGestures(this);
		CommandManager.InvalidateRequerySuggested();
		
		App.MainWindow.Focus();
		FocusManager.SetFocusedElement(App.MainWindow, null);
		if(FocusFirstElementOnLoad)
			XHelpers.XFocus.MoveToFirstElementOf(this);
		MainWindow.Navigation.RemoveBackEntry();
	}
}
}
