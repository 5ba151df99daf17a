/*
 * Stores a partner through IBusinessLayer inside the scope returned by TX, completing it after
 * storePartner returns, and passes back storePartner's integer result.
 */
using System.Transactions;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    public class PartnerRepository : IPartnerRepository
    {
        private readonly IBusinessLayer _backend;

        public PartnerRepository(IBusinessLayer backend)
        {
            _backend = backend;
        }
        public int SavePartner(ULpartner partner)
        {
            var result = 0;

            using (var ts = _backend.TX())
            {
                result = _backend.storePartner(partner);

                // Reached only when storePartner returns without throwing.
                ts.Complete();
            }

            return result;
        }
    }
}
