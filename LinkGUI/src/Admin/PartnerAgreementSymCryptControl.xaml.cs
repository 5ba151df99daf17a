/*
 * Hosts a SymCrypt partner agreement form bound to a new ULPartnerAgreementSymCrypt, set before
 * the XAML loads. It then sets Width and Height to NaN so the control sizes to its content.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for PartnerAgreementSymCrypt.xaml
    /// </summary>
    public partial class PartnerAgreementSymCryptControl
    {
        public PartnerAgreementSymCryptControl()
        {
            DataContext = new ULPartnerAgreementSymCrypt();
            InitializeComponent();
            Width = double.NaN;
            Height = double.NaN;
        }
    }
}
