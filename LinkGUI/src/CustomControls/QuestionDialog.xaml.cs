/*
 * Asks a yes or no question in a modal window owned by the active window, with optional texts for
 * the two buttons.
 */
using System.Windows;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    /// <summary>
    /// A yes/no question; DialogResult is true only for yes.
    /// </summary>
    public partial class QuestionDialog : Window
    {
        public QuestionDialog(string caption, string question, bool defaultButtonNo)
        {
            InitializeComponent();
            Owner = WindowHelper.GetActiveWindow();
            Title = caption;
            questionText.Text = question;
            // Exactly one button is the default, so Enter answers no when defaultButtonNo is true
            // and yes otherwise.
            buttonYes.IsDefault = !defaultButtonNo;
            buttonNo.IsDefault = defaultButtonNo;
        }

        /// <summary>
        /// Runs the three-argument constructor first, then puts the given labels on the buttons.
        /// </summary>
        public QuestionDialog(string caption, string question, bool defaultButtonNo, string yesButtonText, string noButtonText)
            : this(caption, question, defaultButtonNo)
        {
            buttonYes.Content = yesButtonText;
            buttonNo.Content = noButtonText;
        }

        private void buttonYes_Click(object sender, RoutedEventArgs e)
        {
            // Only yes sets a result here. Closing the window in any other way makes ShowDialog
            // return false.
            DialogResult = true;
        }
    }
}
