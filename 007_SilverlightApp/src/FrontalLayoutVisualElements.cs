using System.Windows.Controls;

namespace SilverlightApp
{
    public partial class FrontalLayout
    {
    }
}
