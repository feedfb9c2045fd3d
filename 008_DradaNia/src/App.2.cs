using System.Windows;
using System.Windows.Controls;
using XHelpers;
namespace DradaNia
{
}
