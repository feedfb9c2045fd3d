using System.Windows.Controls;
using XHelpers;

namespace XHelpers
{
    /// <summary>
    /// Provides methods utilized by editing code to set keyboard focus
    /// to objects of classes derived from <see cref="Control"/> class.
    /// </summary>
    public static class XFocus
    {
        static XFocus() { Library.Access(); }

        /// <summary>
        /// Sets the keyboard focus to the specified <see cref="Control"/>
        /// object.
        /// </summary>
        /// 
        /// <param name="control">
        /// <see cref="Control"/> object to set keyboard focus to.
        /// </param>
        /// 
        /// <exception cref="XOperationFailedException">
        /// Keyboard focus cannot be set to the specified <b>Control</b> object.
        /// </exception>
        public static void StrictFocus(Control control)
        {
            StrictFocusEx(control);
        }

        /// <summary>
        /// Simplified version of the <see cref="StrictFocus(Control)"/> method
        /// which does not need a specific object type as argument.
        /// </summary>
        public static void StrictFocusEx(object element)
        {
            XArgCheck.VerifyNotNull(element);

            // A non-Control argument fails this cast with InvalidCastException rather than
            // XOperationFailedException; null is rejected by the check above. A false return from
            // Focus becomes an exception naming the element by its ToString.
            if (!((Control)element).Focus())
                throw new XOperationFailedException(string.Format(
                    "Can not set keyboard focus to element: \"{0}\".", element));
        }
    }
}
