namespace Galbemex.Unique.Common.Modules.SMS_v1.Airtouch.WSClient
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    #region interfaces

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "com.galbemex.airtouch.webservices.sms", ConfigurationName = "SmsReference1.Sms")]
    public interface Sms
    {
        
        // CODEGEN: Generating message contract since the wrapper name (sendTextMessageRequest) of message sendTextMessageRequest does not match the default value (sendTextMessage)
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        [System.ServiceModel.TransactionFlow(TransactionFlowOption.Allowed)]
        sendTextMessageResponse sendTextMessage(sendTextMessageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (sendBinaryMessageRequest) of message sendBinaryMessageRequest does not match the default value (sendBinaryMessage)
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        [System.ServiceModel.TransactionFlow(TransactionFlowOption.Allowed)]
        sendBinaryMessageResponse sendBinaryMessage(sendBinaryMessageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (sendBulkTextRequestMessagesRequest) of message sendBulkTextRequestMessagesRequest does not match the default value (sendBulkTextMessages)
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        [System.ServiceModel.TransactionFlow(TransactionFlowOption.Allowed)]
        sendBulkTextMessagesResponse sendBulkTextMessages(sendBulkTextMessagesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (sendBulkBinaryMessagesRequest) of message sendBulkBinaryMessagesRequest does not match the default value (sendBulkBinaryMessages)
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        [System.ServiceModel.TransactionFlow(TransactionFlowOption.Allowed)]
        sendBulkBinaryMessagesResponse sendBulkBinaryMessages(sendBulkBinaryMessagesRequest request);
    }
    #endregion interfaces
}
