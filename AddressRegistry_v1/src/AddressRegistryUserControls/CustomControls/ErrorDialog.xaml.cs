/*
 * A window showing a message text and, when an exception is given, that exception's full ToString
 * in a details box made visible only then.
 */
using System;
using System.Windows;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls.CustomControls
{
    /// <summary>
    /// Shows an error message and, when there is one, the exception behind it.
    /// </summary>
    public partial class ErrorDialog : Window
    {
        /// <summary>
        /// Shows the exception's Message as the text; a null e throws here.
        /// </summary>
        public ErrorDialog(Exception e)
            : this(e.Message, e)
        {
        }

        public ErrorDialog(string showError)
            : this(showError, null)
        {
        }

        public ErrorDialog(string showError, Exception e)
        {
            InitializeComponent();
            _xMessageTextBlock.Text = showError;
            if (e != null)
            {
                _xDetailsTextBox.Text = e.ToString();
                _xDetailsTextBox.Visibility = Visibility.Visible;
            }
        }
    }
}
