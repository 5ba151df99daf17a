using System.Linq;
using System.Windows;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class WindowHelper
    {
        /// <summary>
        /// The application's active window, else its main window; null outside a WPF application.
        /// </summary>
        public static Window GetActiveWindow()
        {
            if (Application.Current == null)
            {
                return null;
            }
            return Application.Current.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive) ?? Application.Current.MainWindow;
        }
    }
}
