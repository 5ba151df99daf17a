/*
 * Shows the log of one message process step in an embedded web browser, driven only by DataContext
 * changes. A null context collapses the whole control. A context that is not a ULMessageProcess,
 * or a step with no log HTML, clears the heading and hides the browser. Otherwise the HTML is
 * loaded under a wait cursor and the heading gets the step's status text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public partial class MessageDisplayProcessLogControl : UserControl
    {

        public MessageDisplayProcessLogControl()
        {
            InitializeComponent();

            // NaN width and height let the control size itself to its content and its container.
            Width = double.NaN;
            Height = double.NaN;

            DataContextChanged += MessageDisplayProcessLogControl_DataContextChanged;
        }

        private void MessageDisplayProcessLogControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // DataContext changes raised during InitializeComponent are ignored until the control
            // is initialized.
            if (!IsInitialized)
                return;

            if (e.NewValue == null)
            {
                Visibility = System.Windows.Visibility.Collapsed;
                return;
            }

            Visibility = System.Windows.Visibility.Visible;

            // A DataContext of any other type becomes null here, so the control stays visible but
            // shows an empty heading and no browser.
            var process = e.NewValue as ULMessageProcess;
            DisplayLog(process);
        }

        private void DisplayLog(ULMessageProcess process)
        {
            if (process == null)
            {
                txtHeading.Content = "";
                webBrowserLog.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            // A step without log HTML hides the browser and clears the heading instead of showing
            // an empty page.
            if (String.IsNullOrEmpty(process.LogEntriesHtml))
            {
                txtHeading.Content = "";
                webBrowserLog.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }

            // The previous override cursor is saved so that the finally block restores it, even
            // when navigation throws.
            var currentCursor = Mouse.OverrideCursor;

            webBrowserLog.Visibility = System.Windows.Visibility.Visible;

            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                webBrowserLog.NavigateToString(process.LogEntriesHtml);
            }
            catch (Exception e)
            {
                // The error text is passed as-is to NavigateToString.
                webBrowserLog.NavigateToString("Unable to view log. " + e.Message);
            }
            finally
            {
                Mouse.OverrideCursor = currentCursor;
            }

            // The heading is set even when the error text was shown instead of the log.
            txtHeading.Content = MessageProcessHelper.GetHeaderTextWithStatus(process);
        }
    }
}
