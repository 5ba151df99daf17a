    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml;
    
    
    /// <remarks/>
    [MessageContract(WrapperName="sendMessage", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class sendMessageRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMember(Namespace="http://www.deriga.no/smslink", Order=0)]
        public string message;
        
        public sendMessageRequest() {
        }
        
        public sendMessageRequest(string message) {
            this.message = message;
        }
    }

    /// <remarks/>
    [MessageContract(WrapperName="sendMessageBase64", WrapperNamespace="http://www.deriga.no/smslink", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class sendMessageBase64Request {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMember(Namespace="http://www.deriga.no/smslink", Order=0)]
        public string message;
        
        public sendMessageBase64Request() {
        }
        
        public sendMessageBase64Request(string message) {
            this.message = message;
        }
    }
