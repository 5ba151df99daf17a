/*
 * Contract for saving partner data taken from the address register as a routing partner agreement,
 * and for building a CPA id from two HER ids.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.SOAP;

public interface IPartnerAgreementService
{
	ULroutingEndpointPartnerAgreement SavePartnerDataFromAddressRegister(int partnerHerId, int orgHerId, ULorgBase sourceOrg, ULpartner existingPartner, enumPartnerCreationType partnerCreationType);
	string CreateCpaId(int recieverHerId, int senderPartnerHerId);
}
}
