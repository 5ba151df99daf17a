using System;
using System.CodeDom.Compiler;
namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
    [GeneratedCode("svcutil", "3.0.4506.648")]
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.arkivverket.no/Noark/Exchange/types")]
    public enum AppReceiptTypeType {
        OK,
        NOTSUPPORTED,
        WARNING,
        ERROR,
    }
}
