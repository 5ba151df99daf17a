/*
 * Numbered electronic address codes, plus a disposable service contract that adds test and wrapper
 * operations to the generated communication party interface.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom
{
    /// <summary>
    /// Same codes as the generated ElectronicAddressCodeTypeCode but shifted by one, because 0 is
    /// Unknown here: E_BRV is 1 here and 0 there.
    /// </summary>
    public enum enumElectronicAddressType
    {
        Unknown = 0, 
        E_BRV = 1,
        E_DIV = 2,
        E_DS = 3,
        E_EDI = 4,
        E_EPO = 5,
        E_FAX = 6,
        E_TLF = 7,
        E_URL = 8,
        E_MLD = 9,

    }




    [ServiceContractAttribute(Namespace = "http://IRRESH/CommunicationPartyService")]
    public interface IAddRegService : CommunicationPartyServiceInterface, IDisposable
    {
        [OperationContract]
        string Test(string s);

        [OperationContract]
        AddressInformationResult GetAddressInformationWrapper(string herId);

        [OperationContract]
        GetCommunicationPartiesOutputMsg GetCommunicationPartiesWrapper(string searchString, bool exactSearch, bool searchOnlyActive);

    }

}
