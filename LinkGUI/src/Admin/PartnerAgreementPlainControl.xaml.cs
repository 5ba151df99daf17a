/*
 * Hosts a plain partner agreement form bound to a new ULPartnerAgreementPlain, which is set as
 * DataContext before the XAML loads.
 */
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for PartnerAgreementPlain.xaml
    /// </summary>
    public partial class PartnerAgreementPlainControl
    {
        public PartnerAgreementPlainControl()
        {
            DataContext = new ULPartnerAgreementPlain();
            InitializeComponent();
        }
    }
}
