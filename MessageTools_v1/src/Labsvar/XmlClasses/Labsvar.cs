/*
 * Maps the root element of the message, named Message rather than after the class, for
 * XmlSerializer. It carries the header values: a type code, MsgVersion and MIGversion strings, a
 * generation timestamp, a message id and a status code. These are followed by the list of
 * ServReport elements. Unlike the other element classes here, it exposes only the public fields,
 * with no wrapper properties or cached enumerators, and it derives from ConvertToTypeBase.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;

    
    [Serializable]
    [XmlRoot(ElementName="Message", IsNullable=false)]
    public class Labsvar : Samhandling.MessageTools_v1.Messages.Common.ConvertToTypeBase {
          [XmlElement(Type = typeof(Kith.XmlClasses.CS), ElementName = "Type", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.CS __Type;

          [XmlElement(DataType = "string", ElementName = "MsgVersion", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public string __MsgVersion;

          [XmlElement(DataType = "string", ElementName = "MIGversion", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public string __MIGversion;

          [XmlElement(Type = typeof(Kith.XmlClasses.TS), ElementName = "GenDate", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.TS __GenDate;

          [XmlElement(DataType = "string", ElementName = "MsgId", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public string __MsgId;

          [XmlElement(Type = typeof(Kith.XmlClasses.CS), ElementName = "Status", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.CS __Status;

          /// <summary>
          /// Each ServReport in the list becomes its own ServReport element directly under Message,
          /// and a null list writes none.
          /// </summary>
          [XmlElement(Type = typeof(ServReport), ElementName = "ServReport", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public ServReportCollection __ServReportCollection;
    }
}
