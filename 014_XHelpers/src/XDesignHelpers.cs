/*
 * UseActualStyles is true only while an Application and its MainWindow exist and that window is
 * not in designer mode.
 */
using System;
using System.ComponentModel;

namespace XHelpers
{
    public static class XDesignHelpers
    {
        public static Boolean UseActualStyles =>
            System.Windows.Application.Current != null &&
            System.Windows.Application.Current.MainWindow != null &&
            !DesignerProperties.GetIsInDesignMode(System.Windows.Application.Current.MainWindow);

        static XDesignHelpers()
        {
            Library.Access();
        }
    }
}
