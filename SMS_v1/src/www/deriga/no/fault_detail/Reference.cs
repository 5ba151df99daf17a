[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.30")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.deriga.no/smslink")]
public class generatedMessage {
    
    private string receiverField;
    
    private string messageField;
    
    private System.Nullable<System.DateTime> sendTimeField;
    
    private bool sendTimeFieldSpecified;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sendTimeSpecified {
		get {
			return sendTimeFieldSpecified;
		}
		set {
			sendTimeFieldSpecified = value;
		}
	}
    
    private string messageheaderRemoteIdField;
    
    private string messagedataRemoteIdField;
    
    private ulong receivertaxclassField;
    
    private double senderpriceField;
    
    private string smsdaemonIdField;
    
    private string smslinkUserIdField;
    
    private uint smsOutgoingIdField;
    
    private bool smsOutgoingIdFieldSpecified;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool smsOutgoingIdSpecified {
		get {
			return smsOutgoingIdFieldSpecified;
		}
		set {
			smsOutgoingIdFieldSpecified = value;
		}
	}
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
    public string receiver {
        get {
            return this.receiverField;
        }
        set {
            this.receiverField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
    public string message {
        get {
            return this.messageField;
        }
        set {
            this.messageField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=2)]
    public System.Nullable<System.DateTime> sendTime {
        get {
            return this.sendTimeField;
        }
        set {
            this.sendTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
    public string messageheaderRemoteId {
        get {
            return this.messageheaderRemoteIdField;
        }
        set {
            this.messageheaderRemoteIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
    public string messagedataRemoteId {
        get {
            return this.messagedataRemoteIdField;
        }
        set {
            this.messagedataRemoteIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("receiver-tax-class", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
    public ulong receivertaxclass {
        get {
            return this.receivertaxclassField;
        }
        set {
            this.receivertaxclassField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("sender-price", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
    public double senderprice {
        get {
            return this.senderpriceField;
        }
        set {
            this.senderpriceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
    public string smsdaemonId {
        get {
            return this.smsdaemonIdField;
        }
        set {
            this.smsdaemonIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
    public string smslinkUserId {
        get {
            return this.smslinkUserIdField;
        }
        set {
            this.smslinkUserIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
    public uint smsOutgoingId {
        get {
            return this.smsOutgoingIdField;
        }
        set {
            this.smsOutgoingIdField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.30")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.deriga.no/smslink")]
public class UserInfo {
    
    private ulong userIdField;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
    public ulong userId {
        get {
            return this.userIdField;
        }
        set {
            this.userIdField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.30")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.deriga.no/smslink")]
public class MessageStatus {
    
    private string remoteMessageIdField;
    
    private uint smsOutgoingIdField;
    
    private bool smsOutgoingIdFieldSpecified;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool smsOutgoingIdSpecified {
		get {
			return smsOutgoingIdFieldSpecified;
		}
		set {
			smsOutgoingIdFieldSpecified = value;
		}
	}
    
    private status statusField;
    
    private System.Nullable<System.DateTime> timeField;
    
    private bool timeFieldSpecified;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool timeSpecified {
		get {
			return timeFieldSpecified;
		}
		set {
			timeFieldSpecified = value;
		}
	}
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
    public string remoteMessageId {
        get {
            return this.remoteMessageIdField;
        }
        set {
            this.remoteMessageIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
    public uint smsOutgoingId {
        get {
            return this.smsOutgoingIdField;
        }
        set {
            this.smsOutgoingIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
    public status status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=3)]
    public System.Nullable<System.DateTime> time {
        get {
            return this.timeField;
        }
        set {
            this.timeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.30")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.deriga.no/smslink")]
public class MessageHeader {
    
    private ulong messageidField;
    
    private string senderField;
    
    private System.DateTime timeField;
    
    private string messageField;
    
    [System.Xml.Serialization.XmlElementAttribute("message-id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
    public ulong messageid {
        get {
            return this.messageidField;
        }
        set {
            this.messageidField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
    public string sender {
        get {
            return this.senderField;
        }
        set {
            this.senderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
    public System.DateTime time {
        get {
            return this.timeField;
        }
        set {
            this.timeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
    public string message {
        get {
            return this.messageField;
        }
        set {
            this.messageField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="sendMessageResponse", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class sendMessageResponse {
    
    [System.Xml.Serialization.XmlElementAttribute("message", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.deriga.no/smslink", Order=0)]
    public generatedMessage[] message;
    
    public sendMessageResponse() {
    }
    
    public sendMessageResponse(generatedMessage[] message) {
        this.message = message;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="sendMessageBase64Response", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class sendMessageBase64Response {
    
    [System.Xml.Serialization.XmlElementAttribute("message", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.deriga.no/smslink", Order=0)]
    public generatedMessage[] message;
    
    public sendMessageBase64Response() {
    }
    
    public sendMessageBase64Response(generatedMessage[] message) {
        this.message = message;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="postMessage", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class postMessageRequest {
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.deriga.no/smslink", Order=0)]
    public string keyword;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.deriga.no/smslink", Order=1)]
    public string sender;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.deriga.no/smslink", Order=2)]
    public string message;
    
    public postMessageRequest() {
    }
    
    public postMessageRequest(string keyword, string sender, string message) {
        this.keyword = keyword;
        this.sender = sender;
        this.message = message;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="postMessageResponse", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class postMessageResponse {
    
    public postMessageResponse() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="getMessages", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class getMessagesRequest {
    
    public getMessagesRequest() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="getMessagesResponse", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class getMessagesResponse {
    
    [System.Xml.Serialization.XmlElementAttribute("message", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.deriga.no/smslink", Order=0)]
    public MessageHeader[] message;
    
    public getMessagesResponse() {
    }
    
    public getMessagesResponse(MessageHeader[] message) {
        this.message = message;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="deleteMessages", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class deleteMessagesRequest {
    
    [System.Xml.Serialization.XmlArrayAttribute("message-id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute("value", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.deriga.no/smslink", Order=0)]
    public ulong[] messageid;
    
    public deleteMessagesRequest() {
    }
    
    public deleteMessagesRequest(ulong[] messageid) {
        this.messageid = messageid;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="deleteMessagesResponse", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class deleteMessagesResponse {
    
    public deleteMessagesResponse() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="getStatus", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class getStatusRequest {
    
    [System.Xml.Serialization.XmlElementAttribute("remote-message-id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.deriga.no/smslink", Order=0)]
    public string[] remotemessageid;
    
    public getStatusRequest() {
    }
    
    public getStatusRequest(string[] remotemessageid) {
        this.remotemessageid = remotemessageid;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="getStatusResponse", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class getStatusResponse {
    
    [System.Xml.Serialization.XmlElementAttribute("status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.deriga.no/smslink", Order=0)]
    public MessageStatus[] status;
    
    public getStatusResponse() {
    }
    
    public getStatusResponse(MessageStatus[] status) {
        this.status = status;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="getUserInfo", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class getUserInfoRequest {
    
    public getUserInfoRequest() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="getUserInfoResponse", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class getUserInfoResponse {
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.deriga.no/smslink", Order=0)]
    public UserInfo userInfo;
    
    public getUserInfoResponse() {
    }
    
    public getUserInfoResponse(UserInfo userInfo) {
        this.userInfo = userInfo;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="getNewReceipts", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class getNewReceiptsRequest {
    
    public getNewReceiptsRequest() {
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="getNewReceiptsResponse", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class getNewReceiptsResponse {
    
    [System.Xml.Serialization.XmlElementAttribute("status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.deriga.no/smslink", Order=0)]
    public MessageStatus[] status;
    
    public getNewReceiptsResponse() {
    }
    
    public getNewReceiptsResponse(MessageStatus[] status) {
        this.status = status;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="acceptReceipt", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class acceptReceiptRequest {
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.deriga.no/smslink", Order=0)]
    public uint smsOutgoingId;
    
    public acceptReceiptRequest() {
    }
    
    public acceptReceiptRequest(uint smsOutgoingId) {
        this.smsOutgoingId = smsOutgoingId;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="acceptReceiptResponse", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
public class acceptReceiptResponse {
    
    public acceptReceiptResponse() {
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class smslinkPortTypeClient : System.ServiceModel.ClientBase<smslinkPortType>, smslinkPortType {
    
    public smslinkPortTypeClient() {
    }
    
    public smslinkPortTypeClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public smslinkPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public smslinkPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public smslinkPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    sendMessageResponse smslinkPortType.sendMessage(sendMessageRequest request) {
        return base.Channel.sendMessage(request);
    }
    
    public generatedMessage[] sendMessage(string message) {
        sendMessageRequest inValue = new sendMessageRequest();
        inValue.message = message;
        sendMessageResponse retVal = ((smslinkPortType)(this)).sendMessage(inValue);
        return retVal.message;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    sendMessageBase64Response smslinkPortType.sendMessageBase64(sendMessageBase64Request request) {
        return base.Channel.sendMessageBase64(request);
    }
    
    public generatedMessage[] sendMessageBase64(string message) {
        sendMessageBase64Request inValue = new sendMessageBase64Request();
        inValue.message = message;
        sendMessageBase64Response retVal = ((smslinkPortType)(this)).sendMessageBase64(inValue);
        return retVal.message;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    postMessageResponse smslinkPortType.postMessage(postMessageRequest request) {
        return base.Channel.postMessage(request);
    }
    
    public void postMessage(string keyword, string sender, string message) {
        postMessageRequest inValue = new postMessageRequest();
        inValue.keyword = keyword;
        inValue.sender = sender;
        inValue.message = message;
        ((smslinkPortType)(this)).postMessage(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    getMessagesResponse smslinkPortType.getMessages(getMessagesRequest request) {
        return base.Channel.getMessages(request);
    }
    
    public MessageHeader[] getMessages() {
        getMessagesRequest inValue = new getMessagesRequest();
        getMessagesResponse retVal = ((smslinkPortType)(this)).getMessages(inValue);
        return retVal.message;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    deleteMessagesResponse smslinkPortType.deleteMessages(deleteMessagesRequest request) {
        return base.Channel.deleteMessages(request);
    }
    
    public void deleteMessages(ulong[] messageid) {
        deleteMessagesRequest inValue = new deleteMessagesRequest();
        inValue.messageid = messageid;
        ((smslinkPortType)(this)).deleteMessages(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    getStatusResponse smslinkPortType.getStatus(getStatusRequest request) {
        return base.Channel.getStatus(request);
    }
    
    public MessageStatus[] getStatus(string[] remotemessageid) {
        getStatusRequest inValue = new getStatusRequest();
        inValue.remotemessageid = remotemessageid;
        getStatusResponse retVal = ((smslinkPortType)(this)).getStatus(inValue);
        return retVal.status;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    getUserInfoResponse smslinkPortType.getUserInfo(getUserInfoRequest request) {
        return base.Channel.getUserInfo(request);
    }
    
    public UserInfo getUserInfo() {
        getUserInfoRequest inValue = new getUserInfoRequest();
        getUserInfoResponse retVal = ((smslinkPortType)(this)).getUserInfo(inValue);
        return retVal.userInfo;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    getNewReceiptsResponse smslinkPortType.getNewReceipts(getNewReceiptsRequest request) {
        return base.Channel.getNewReceipts(request);
    }
    
    public MessageStatus[] getNewReceipts() {
        getNewReceiptsRequest inValue = new getNewReceiptsRequest();
        getNewReceiptsResponse retVal = ((smslinkPortType)(this)).getNewReceipts(inValue);
        return retVal.status;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    acceptReceiptResponse smslinkPortType.acceptReceipt(acceptReceiptRequest request) {
        return base.Channel.acceptReceipt(request);
    }
    
    public void acceptReceipt(uint smsOutgoingId) {
        acceptReceiptRequest inValue = new acceptReceiptRequest();
        inValue.smsOutgoingId = smsOutgoingId;
        ((smslinkPortType)(this)).acceptReceipt(inValue);
    }
}

namespace www.deriga.no.fault_detail {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("ExportSchema")]
    public class FaultDetail : System.Xml.Serialization.IXmlSerializable {
        
        private System.Xml.XmlNode[] nodesField;
        
        private static System.Xml.XmlQualifiedName typeName = new System.Xml.XmlQualifiedName("FaultDetail", "http://www.deriga.no/fault_detail");
        
        public System.Xml.XmlNode[] Nodes {
            get {
                return this.nodesField;
            }
            set {
                this.nodesField = value;
            }
        }
        
        public void ReadXml(System.Xml.XmlReader reader) {
            this.nodesField = System.Runtime.Serialization.XmlSerializableServices.ReadNodes(reader);
        }
        
        public void WriteXml(System.Xml.XmlWriter writer) {
            System.Runtime.Serialization.XmlSerializableServices.WriteNodes(writer, this.Nodes);
        }
        
        public System.Xml.Schema.XmlSchema GetSchema() {
            return null;
        }
        
        public static System.Xml.XmlQualifiedName ExportSchema(System.Xml.Schema.XmlSchemaSet schemas) {
            System.Runtime.Serialization.XmlSerializableServices.AddDefaultSchema(schemas, typeName);
            return typeName;
        }
    }
}
