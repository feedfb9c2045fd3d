/*
 * Returns whatever the base StyleSelector picks for each item, adding no rule of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace DradaNia
{
  public class ListBoxItemStyleSelector : StyleSelector
  {
    public override Style SelectStyle(object item, DependencyObject container)
    {
      return base.SelectStyle(item, container);
    }
  }
}
