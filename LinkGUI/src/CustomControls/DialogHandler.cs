/*
 * Provides static one-call helpers that create a dialog window, show it modally and turn its
 * result into a plain value. ShowDialog returns a bool? that is null or false when the window is
 * cancelled or closed, and only true counts as acceptance. The Error overloads pick the matching
 * ErrorDialog constructor, so each kind of error content gets its own layout.
 */
using System;
using System.Windows;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    public static class DialogHandler
    {
        public static void Error(Exception e)
        {
            ErrorDialog dialog = new ErrorDialog(e);
            dialog.ShowDialog();
        }
        public static void Error(string showError)
        {
            ErrorDialog dialog = new ErrorDialog(showError);
            dialog.ShowDialog();
        }

        public static void Error(UIElement errorDisplayControl)
        {
            ErrorDialog dialog = new ErrorDialog(errorDisplayControl);
            dialog.ShowDialog();
        }

        public static void Error(string showError, Exception e)
        {
            ErrorDialog dialog = new ErrorDialog(showError, e);
            dialog.ShowDialog();
        }

        public static string GetPassword()
        {
            Galbemex.Samhandling.Link.LinkGUI.CustomControls.PasswordDialog passwordDialog = new PasswordDialog();
            bool? ok = passwordDialog.ShowDialog();
            // Returns null when the dialog is not accepted, so callers can tell a cancel apart
            // from an entered password, even an empty one.
            if (ok.HasValue && ok.Value)
            {
                return passwordDialog.Password;
            }
            return null;
        }

        public static void About(Window owner)
        {
            AboutDialog dialog = new AboutDialog(owner);
            dialog.ShowDialog();
        }

        public static void Message(string caption, string message)
        {
            MessageDialog dialog = new MessageDialog(caption, message);
            dialog.ShowDialog();
        }

        public static Boolean Question(string caption, string question)
        {
            // Makes yes the default button.
            return Question(caption, question, false);
        }

        /// <summary>
        /// defaultButtonNo makes no the default answer. True is returned only for an accepted
        /// dialog, so closing the window counts as no.
        /// </summary>
        public static Boolean Question(string caption, string question, Boolean defaultButtonNo)
        {
            QuestionDialog dialog = new QuestionDialog(caption, question, defaultButtonNo);
            bool? ok = dialog.ShowDialog();
            if (ok.HasValue && ok.Value)
            {
                return true;
            }
            return false;
        }

        public static Boolean Question(string caption, string question, String yesButtonText, String noButtonText)
        {
            // Uses custom button captions and keeps yes as the default button.
            QuestionDialog dialog = new QuestionDialog(caption, question, false, yesButtonText, noButtonText);
            bool? ok = dialog.ShowDialog();
            if (ok.HasValue && ok.Value)
            {
                return true;
            }
            return false;
        }
    }
}
