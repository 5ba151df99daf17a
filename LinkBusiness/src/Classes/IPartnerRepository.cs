/*
 * Single-method contract that saves a ULpartner and returns an int.
 */
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
    public interface IPartnerRepository {
        int SavePartner(ULpartner partner);
    }
}
