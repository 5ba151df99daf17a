/*
 * Declares two WCF service contracts for exchanging messages with external clients. The first has
 * its own namespace and the full set of operations. The second lives under the tempuri.org
 * namespace and exposes a subset of those operations.
 */
using System.Collections.Generic;
using System.Transactions;
using System.ServiceModel;
using System.CodeDom.Compiler;
using System.Xml.Serialization;


namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
    [ServiceContract(Name = "externalclient", Namespace = "http://www.galbemex.net/samhandling/externalclient/")]
	public interface IExternalClientWebservice {
		[OperationContract]
		List<int> ListMessages();
        
        [OperationContract]
		ExternalClientMessage GetMessage(int messageId);
        
        [OperationContract]
		void AcceptMessage(int messageId);
        
        [OperationContract]
        void SendMessage(List<ExternalClientIdent> recipientIds, ExternalClientMessage message);

        [OperationContract]
        void RejectMessage(int messageId, string reason);

        [OperationContract]
        int GetServerVersion();

        [OperationContract]
        void UpdateOpusMessageServiceUrl(string url);
    }

    /// <summary>
    /// Each operation sets Name explicitly, so the wire names match the first contract's names and
    /// the Compability suffix never appears on the wire. This contract has no GetServerVersion or
    /// UpdateOpusMessageServiceUrl, and it uses the Compability message and ident types. The
    /// webservice host adds this contract, not the first, as an endpoint.
    /// </summary>
    [ServiceContract(Name = "IExternalClientWebservice", Namespace = "http://tempuri.org/")]
    public interface IExternalClientWebserviceCompability {
        [OperationContract(Name = "ListMessages")]
        List<int> ListMessagesCompability();

        [OperationContract(Name = "GetMessage")]
        ExternalClientMessageCompability GetMessageCompability(int messageId);

        [OperationContract(Name = "AcceptMessage")]
        void AcceptMessageCompability(int messageId);

        [OperationContract(Name = "SendMessage")]
        void SendMessageCompability(List<ExternalClientIdentCompability> recipientIds, ExternalClientMessageCompability message);

        [OperationContract(Name = "RejectMessage")]
        void RejectMessageCompability(int messageId, string reason);
    }
}
