/*
 * Declares the WCF service contract that the adapter calls through a channel proxy: one operation
 * delivers a message and the other checks the connection, each returning a MessageResponse.
 */
using System.ServiceModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.OpusApplicationAdapter_v1
{
    [ServiceContract(Namespace = "http://Opus.MessageModel")]
    public interface IMessageReceiver
    {
        [OperationContract(Action = "TransferMessage")]
        MessageResponse TransferMessage(Message message);

        [OperationContract(Action = "TestConnection")]
        MessageResponse TestConnection();
    }
}
