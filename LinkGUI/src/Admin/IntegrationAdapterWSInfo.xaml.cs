/*
 * Shows placeholder text in the username and password boxes when the bound integration has no
 * generated credentials yet.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for IntegrationAdapterWSInfo.xaml
    /// </summary>
    public partial class IntegrationAdapterWSInfo : UserControl
    {
        public IntegrationAdapterWSInfo()
        {
            InitializeComponent();
            DataContextChanged += IntegrationAdapterWSInfo_DataContextChanged;
        }

        void IntegrationAdapterWSInfo_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs on every DataContext change; a context that is not a ULintegration leaves both
            // boxes untouched.
            var integration = DataContext as ULintegration;
            if (integration != null)
            {
                // Only a null or empty value is replaced; a box whose credential already has a
                // value is not changed here.
                if (String.IsNullOrEmpty(integration.AutoUsername))
                {
                    textBoxUsername.Text = Properties.Resources.IntegrationAdapterWSInfo_UsernameWillBeGenerated;
                }
                if (String.IsNullOrEmpty(integration.AutoPassword))
                {
                    textBoxPassword.Text = Properties.Resources.IntegrationAdapterWSInfo_PasswordWillBeGenerated;
                }
            }
        }

    }
}
