/*
 * Converter methods for the main frame. One turns a storage path into a display data context
 * through App.Me, and the other builds the window title from product, path and storage name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using ZentaNia;
using ZentaNia.Core;
using ZentaNia.Elements;

namespace ZentaNia
{
    /// <summary>
    /// Converter for MainFrame
    /// </summary>
    public class MainFrameConverter : UniConverter
    {

        public object GetDataContext(string storagePath)
        {
            return App.Me.CreateDisplay(storagePath);
        } // End of GetDataContext

        public string GetWindowTitle(string productName, string storagePath, string storageName, bool IsDemoVersion)
        {
            // A demo version ignores every other argument and shows only the demo product name.
            if (IsDemoVersion)
                return StringTable.DemoProductName;
            if (string.IsNullOrEmpty(storageName) && string.IsNullOrEmpty(storagePath))
            {
                return productName;
            }
            else
            {
                // The storage name takes precedence over the path; for example, product "P" with
                // path "C:\db" and an empty name gives "P - C:\db".
                return string.Format("{0} - {1}", productName, string.IsNullOrEmpty(storageName) ? storagePath : storageName);
            }
        } // End of GetWindowTitle

    } // End of MainFrameConverter
}
