/*
 * WCF contract in the Noark Exchange namespace that uses XmlSerializer formatting. Both operations
 * have an empty Action, so requests are routed by message body through DispatchByBodyBehavior.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using Microsoft.ServiceModel.Samples;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
	[ServiceContractAttribute(Namespace="http://www.arkivverket.no/Noark/Exchange")]
	[XmlSerializerFormat]
	[DispatchByBodyBehavior]
	public interface INoarkExchange {
		[OperationContract(Action="")]
		GetCanReceiveMessageResponse GetCanReceiveMessage(GetCanReceiveMessageRequest request);
        
		[OperationContract(Action="")]
		PutMessageResponse PutMessage(PutMessageRequest request);
	}

}
