/*
 * Declares a helper contract that joins the CPPA manipulator and helper interfaces and adds
 * lookups returning the CPA root, a DocExchange, or a directive for a party, service, action, role
 * and send-or-receive flag.
 */
using www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
	public interface IEbxmlCPAHelper : IEbxmlCPPAManipulator, IEbxmlCPPAHelper
	{
		CollaborationProtocolAgreement GetCPARoot();
		DocExchange GetDocExchange(PartyInfo party, string role, string serviceName, string actionName, bool isSender);
		EbXmlDirective GetDirective(string partyName, string serviceName, string actionName, string roleName, bool isSender);
	}
}
