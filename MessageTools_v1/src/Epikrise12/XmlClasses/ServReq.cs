/*
 * Holds one ServReq XML element for XmlSerializer. Its public double-underscore fields are the
 * serialized child elements. The properties marked XmlIgnore give typed access to the same fields
 * without writing them a second time. ReasonAsText and Diagnosis children repeat directly inside
 * ServReq, one element per list item. Each of those two lists also has an enumerator property that
 * hands the list and a private cursor field to CollectionHelper. A field left null is omitted from
 * the output, because every element here is declared with IsNullable false.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses {
  
  
  [System.Serializable()]
  [System.Xml.Serialization.XmlRootAttribute(ElementName="ServReq", IsNullable=false)]
  public class ServReq {
    
    /// <summary>
    /// Cursor storage for ReasonAsTextEnumerator. It is private, so XmlSerializer never writes it,
    /// and it is passed by ref so the helper is able to assign it.
    /// </summary>
    private System.Collections.IEnumerator _reasonAsTextEnum;
    
    private System.Collections.IEnumerator _diagnosisEnum;

    /// <summary>
    /// CS is a coded-value type from the Kith classes. ServType, IssueDate, ReceiptDate and
    /// MsgDescr reuse those shared Kith types rather than local ones.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="ServType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ServType;

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="IssueDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __IssueDate;

    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="ReceiptDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __ReceiptDate;

    /// <summary>
    /// DataType string makes the value plain xs:string text content of the ReqComment element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="ReqComment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __ReqComment;

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="MsgDescr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgDescr;

    [System.Xml.Serialization.XmlElementAttribute(ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Id;

    /// <summary>
    /// Because XmlElement sits on a collection field, each ReasonAsText item becomes its own
    /// ReasonAsText element directly inside ServReq, with no wrapper. A null or empty collection
    /// writes none.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ReasonAsText), ElementName="ReasonAsText", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ReasonAsTextCollection __ReasonAsTextCollection;

    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Diagnosis), ElementName="Diagnosis", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public DiagnosisCollection __DiagnosisCollection;

    /// <summary>
    /// Reads and writes the same field as __ReasonAsTextCollection. XmlIgnore keeps the list from
    /// being emitted again under the property name.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ReasonAsTextCollection ReasonAsTextCollection {
      get {
        return this.__ReasonAsTextCollection;
      }
      set {
        this.__ReasonAsTextCollection = value;
      }
    }

    /// <summary>
    /// Delegates to CollectionHelper with the current collection and the cursor field by ref. What
    /// comes back for a null collection, and whether the stored cursor is reused, is decided inside
    /// that helper.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator ReasonAsTextEnumerator {
      get {
        return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.ReasonAsTextCollection, ref this._reasonAsTextEnum);
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public DiagnosisCollection DiagnosisCollection {
      get {
        return this.__DiagnosisCollection;
      }
      set {
        this.__DiagnosisCollection = value;
      }
    }

    /// <summary>
    /// Same pattern as ReasonAsTextEnumerator, but with the Diagnosis list and its own cursor
    /// field, so walking one list never moves the other list's cursor.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator DiagnosisEnumerator {
      get {
        return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.DiagnosisCollection, ref this._diagnosisEnum);
      }
    }
  }
}
