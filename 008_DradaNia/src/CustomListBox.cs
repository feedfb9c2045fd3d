/*
 * A ListBox that remembers the container of the last selected item and moves keyboard focus back
 * to it. The Selected handler registered in OnInitialized stores that container and focuses it,
 * unless a removal is under way. The parent window's LostKeyboardFocus handler does the same for
 * most focus moves. FocusLastSelectedItem acts only while keyboard focus is already inside the
 * list. When an item is pressed while the list lacks focus, a flag is set so that the focus the
 * click brings is left alone by OnGotKeyboardFocus and the window handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using System.Collections;
using XH = XHelpers;

namespace DradaNia
{
public class CustomListBox : ListBox
{	ListBoxItem _LastSelectedListBoxItem_;
	bool _IgnoreFocusOnSelect_;
	bool _IsInItemMouseDownFocusing_;
	//================================================================================================
	public ListBoxItem SelectedListBoxItem
	{	get {return _LastSelectedListBoxItem_;}
	}
	public void ArrangeBehaviour(Window parentWindow)
	{	XH.XArgCheck.VerifyNotNull(parentWindow);
		// Unsubscribing first keeps repeated calls from attaching the handler twice.
		parentWindow.LostKeyboardFocus -= ParentWindow_LostKeyboardFocus;
		parentWindow.LostKeyboardFocus += ParentWindow_LostKeyboardFocus;
	}
	public void SetItemsSource(IEnumerable value)
	{	ItemsSource = value;
		SetSelectedIndex(0);
	}
	public void RefreshView()
	{	((ListCollectionView)CollectionViewSource.GetDefaultView(ItemsSource)).Refresh();
	}
	/// <summary>
	/// The index is clamped to the last item. With 3 items, a value of 5 selects index 2, and an
	/// empty list gives -1, meaning no selection. Returns true when an item ends up selected.
	/// </summary>
	public bool SetSelectedIndex(int value) //returns if the selected index was scrolled into view
	{	_LastSelectedListBoxItem_ = null; //probably not necessary; UINotfications are handled asynchronously
		SelectedIndex = Math.Min(value, this.Items.Count-1);
		UpdateLayout(); //must update layout now to get the correct state of the list box item before focusing
		FocusLastSelectedItem();
		return ScrollSelectedItemIntoView();
	}
	public void SetSelectedItem(object value)
	{	SelectedItem = value;
		ScrollSelectedItemIntoView();
	}
	public bool ScrollSelectedItemIntoView()
	{	if(SelectedItem != null)
		{	ScrollIntoView(SelectedItem);
			return true;
		}
		return false;
	}
	public void AddAndSelectItem(object value)
	{	((IList)ItemsSource).Add(value);
		SetSelectedItem(value);
	}
	public bool RemoveSelectedItem()
	{	if(SelectedItem == null)
			return false;
		int si = SelectedIndex;
		// Keeps the Selected handler from focusing while the list changes during the removal.
		_IgnoreFocusOnSelect_ = true;
		((IList)ItemsSource).Remove(SelectedItem);
		// Removing index 2 of 3 items leaves 2, so si 2 is clamped to 1, the new last item.
		SetSelectedIndex(si); //select previous index because new is not easily predictable
		_IgnoreFocusOnSelect_ = false;
		return true;
	}
	/// <summary>
	/// Walks the visual parents starting at lbi itself. A null lbi gives false.
	/// </summary>
	public bool IsChildListBoxItem(ListBoxItem lbi)
	{	for(DependencyObject parent = lbi; parent != null; parent = VisualTreeHelper.GetParent(parent))
			if(parent == this)
				return true;
		return false;
	}
	public bool IsItemMouseClick(MouseButtonEventArgs e)
	{	FrameworkElement fe = e.OriginalSource as FrameworkElement;
		// A click counts as an item click when its source element comes from the template of a
		// ListBoxItem or a ContentPresenter.
		if(fe != null && (fe.TemplatedParent is ListBoxItem || fe.TemplatedParent is ContentPresenter))
			return true;
		return false;
	}
	protected override void OnInitialized(EventArgs e)
	{	base.OnInitialized(e);
		
		if(DesignerProperties.GetIsInDesignMode(this))
			return;
		
		// Without a window at this point, the focus handler stays unattached until
		// ArrangeBehaviour is called.
		Window win = Window.GetWindow(this);
		if(win != null)
			ArrangeBehaviour(win);
		// Selections already marked handled still update the remembered container.
		AddHandler(ListBoxItem.SelectedEvent, new RoutedEventHandler(ListBoxItem_Selected), true); //handledEventsToo
	}
	protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
	{	base.OnPreviewMouseDown(e);
		if(e.Handled)
			return;
		if(IsItemMouseClick(e)
		&&!IsKeyboardFocusWithin)
			_IsInItemMouseDownFocusing_ = true;
	}
	protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
	{	base.OnGotKeyboardFocus(e);
		if(e.Handled)
			return;
		if(XH.XOps.DefaultExchange(ref _IsInItemMouseDownFocusing_))
			return;
		// Keyboard navigation that focuses an item also selects it.
		if(e.NewFocus is ListBoxItem) //update when focus moves to an item
			SelectedItem = ItemContainerGenerator.ItemFromContainer((ListBoxItem)e.NewFocus);
	}
	void FocusLastSelectedItem()
	{	if(_LastSelectedListBoxItem_ != null
		&& IsKeyboardFocusWithin)
			_LastSelectedListBoxItem_.Focus();
	}
	//================================================================================================
	void ListBoxItem_Selected(object sender, RoutedEventArgs e)
	{	_LastSelectedListBoxItem_ = (ListBoxItem)e.OriginalSource;
		if(!_IgnoreFocusOnSelect_)
			FocusLastSelectedItem();
	}
	/// <summary>
	/// A non-item OldFocus such as a TextBox casts to null, IsChildListBoxItem gives false and the
	/// condition holds. Focus is left alone only when it leaves one of this list's items for
	/// something other than the list itself.
	/// </summary>
	void ParentWindow_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
	{	if(!_IsInItemMouseDownFocusing_
		&&(e.NewFocus == this
		||e.OldFocus is ListBox
		||!IsChildListBoxItem(e.OldFocus as ListBoxItem)))
			FocusLastSelectedItem();
	}
}
}
