/*
 * Wraps a PasswordBox and shows an error indicator driven by an IDataErrorInfo object. Callers set
 * ObjectToValidate and PropertyToValidate. Validation runs on lost focus only after the field has
 * been touched, either by an edit or by an earlier failing Validate. The indicator's tooltip
 * carries the error text, and re-enabling the indicator reapplies the last validation outcome.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Resources;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    public partial class ULPasswordBox : UserControl, ICustomControlValidation
    {
        public string Password
        {
            get { return passwordBox.Password; }
            set { passwordBox.Password = value; }
        }

        public ULPasswordBox()
        {
            InitializeComponent();
            //we need this to get the tooltip to be shown on the whole control and not just the part of the control where the textframe actually is (but also on the TextBox)
            this.Width = double.NaN;
            this.Height = double.NaN;
        }

        private void passwordBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Skipping untouched fields means a user who only tabs through the box sees no error
            // before typing.
            if (_touched)
                Validate();
        }


        /// <summary>
        /// Returns true without checking when there is no indicator or no validation object, or
        /// when the control is hidden or disabled, so these cases never count as failures.
        /// </summary>
        public bool Validate()
        {
            if (passwordErrorControl == null)
                return true;

            if (ObjectToValidate == null)
                return true;

            if (!IsVisible)
                return true;

            if (!IsEnabled)
                return true;

            // The IDataErrorInfo indexer returns the error for the named property; null or empty
            // means valid, and the text becomes the tooltip either way.
            string errorMessage = ObjectToValidate[PropertyToValidate];            

            passwordErrorControl.ToolTip = errorMessage;

            if (!String.IsNullOrEmpty(errorMessage))
            {
                passwordErrorControl.Visibility = Visibility.Visible;
                _touched = true;
                return false;
            }

            passwordErrorControl.Visibility = Visibility.Hidden;
            return true;
        }

        private void passwordErrorControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            passwordErrorControl.Visibility = Visibility.Hidden;

            if (passwordErrorControl.IsEnabled)
            {
                if (_touched && !Validate())
                    passwordErrorControl.Visibility = Visibility.Visible;
            }
        }

        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            passwordBox.Focus();
        }

        bool _touched=false;
        public IDataErrorInfo ObjectToValidate;
        public string PropertyToValidate;

        private void passwordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            _touched = true;
        }




    } //Class
}
