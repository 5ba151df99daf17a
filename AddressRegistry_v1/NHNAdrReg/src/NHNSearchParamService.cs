/*
 * Builds the CommunicationPartySearch requests sent to the register: either a single free-text
 * query, or a search by name and organization number limited to one communication party type.
 */
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;

namespace Galbemex.Common.NHNAdrReg
{
    /// <summary>
    /// Turns a query into the register's search request.
    /// </summary>
    public class NHNSearchParamService
    {
        public CommunicationPartySearch CreateFullTextSearch(string query)
        {
            return new CommunicationPartySearch { FreeText = query };
        }

        public CommunicationPartySearch CreateSearch(IAddressRegisterSerachParameters query, CommunicationPartyType type)
        {
            // Only these three members are set, so FreeText keeps its default; a null query throws
            // NullReferenceException here.
            return new CommunicationPartySearch { Name = query.Name, OrganizationNumber = query.OrganizationNumber, Type = type };
        }
    }
}
