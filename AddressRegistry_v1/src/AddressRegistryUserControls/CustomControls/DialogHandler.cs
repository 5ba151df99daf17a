/*
 * Shows errors by building an ErrorDialog from an exception, a message text, or both, and calling
 * ShowDialog on it; each overload returns only after that call does.
 */
using System;
using System.Windows;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls.CustomControls
{
    public static class DialogHandler
    {
        #region Methods
        public static void Error(Exception e)
        {
            ErrorDialog ErrorDialog = new ErrorDialog(e);
            ErrorDialog.ShowDialog();
        }

        public static void Error(string showError)
        {
            ErrorDialog ErrorDialog = new ErrorDialog(showError);
            ErrorDialog.ShowDialog();
        }

        /// <summary>
        /// Use this overload when both a message of your own and the exception that caused it
        /// should reach the dialog.
        /// </summary>
        public static void Error(string showError, Exception e)
        {
            ErrorDialog ErrorDialog = new ErrorDialog(showError, e);
            ErrorDialog.ShowDialog();
        }
        #endregion
    }
}
