using System.Windows.Controls;

namespace SilverlightApp
{
    #region FrontalLayout
    public partial class FrontalLayout
    {
    }
    #endregion
}
