/*
 * Root object of a message head document: XmlSerializer writes a MsgHead element holding the
 * MsgInfo block, repeated Document and PatientReport elements taken from the two collections, and
 * a Signature when one is set. Unlike the other classes here it has no properties, so callers read
 * and assign the fields directly.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    [Serializable]
    [XmlRoot(ElementName = "MsgHead", IsNullable = false)]
    public class MsgHead : ConvertToTypeBase
    {
        [XmlElement(Type = typeof(MsgInfo), ElementName = "MsgInfo", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public MsgInfo __MsgInfo;

        [XmlElement(Type = typeof(Document), ElementName = "Document", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DocumentCollection __DocumentCollection;

        [XmlElement(Type = typeof(PatientReport), ElementName = "PatientReport", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PatientReportCollection __PatientReportCollection;

        /// <summary>
        /// Form = Qualified with the XML-DSig namespace writes Signature in that namespace rather
        /// than in the namespace of the surrounding elements.
        /// </summary>
        [XmlElement(ElementName = "Signature", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#", IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Signature __Signature;
    }
}
