using System.Collections.ObjectModel;
using System.Linq;
using Galbemex.Common.NHNAdrReg;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;
using Galbemex.Samhandling.Link.LinkGUI.Core;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin.AddressRegister
{
    /// <summary>
    /// The address register search screen's data: the parties the last full-text search found, in
    /// the register the logged-in backend points at.
    /// </summary>
    public class AddressRegisterViewModel
    {
        private readonly ObservableCollection<CommunicationParty> _searchResult = new ObservableCollection<CommunicationParty>();

        public ObservableCollection<CommunicationParty> SearchResult
        {
            get { return _searchResult; }
        }

        public void Search(string searchKey)
        {
            var service = new NHNAddressRegisterService(ULDataSources.NhnConnectionService, new NHNSearchParamService());
            _searchResult.Clear();
            foreach (var party in service.FullTextSearch(searchKey).OfType<CommunicationParty>())
            {
                _searchResult.Add(party);
            }
        }
    }
}
