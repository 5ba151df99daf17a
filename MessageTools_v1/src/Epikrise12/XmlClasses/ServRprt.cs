/*
 * Maps one ServRprt element for XmlSerializer. Public double-underscore fields carry its child
 * elements: coded header values such as ServType, Status and Priority, the single Patient,
 * Requester and ServProvider parts, and the repeating ServReq, Event, CopyDest, RelServProvider
 * and RefDoc lists. Properties marked XmlIgnore expose the same fields to code without emitting
 * them again. Each list has an enumerator property backed by a private cursor field. CopyDest and
 * RefDoc go through CollectionHelper, while Event, RelServProvider and ServReq build and keep an
 * ArrayList enumerator inline. Those cursors are shared by every caller of the same instance.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses {
  
  
  [System.Serializable()]
  [System.Xml.Serialization.XmlRootAttribute(ElementName="ServRprt", IsNullable=false)]
  public class ServRprt : IPatientParent, IRequesterParent, IServProviderParent, IRelServProviderCollectionParent, IServReqCollectionParent, IEventCollectionParent {
    
    /// <summary>
    /// Private cursor fields, one per list. XmlSerializer ignores private fields, so they never
    /// reach the XML, and each lives as long as the ServRprt instance.
    /// </summary>
    private System.Collections.IEnumerator _copyDestEnumerator;
    
    private System.Collections.IEnumerator _eventEnumerator;
    
    private System.Collections.IEnumerator _refDocEnumerator;
    
    private System.Collections.IEnumerator _relServProviderEnumerator;
    
    private System.Collections.IEnumerator _servReqEnumerator;

    /// <summary>
    /// ServType, Status, Priority and Ack use the shared Kith CS coded type, and IssueDate and
    /// ApprDate use the Kith TS type. Here MsgDescr is a plain string, unlike the CS-typed MsgDescr
    /// in ServReq.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="ServType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ServType;

    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="IssueDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __IssueDate;

    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="ApprDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __ApprDate;

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Status", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Status;

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Priority", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Priority;

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Ack", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Ack;

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(ElementName="MsgDescr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    public string __MsgDescr;

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(ElementName="ServProvId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    public string __ServProvId;

    /// <summary>
    /// Each ServReq item is written as a sibling ServReq element directly under ServRprt, with no
    /// wrapper element. Because IsNullable is false, a null list writes nothing.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ServReq), ElementName="ServReq", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ServReqCollection __ServReqCollection;

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Event), ElementName="Event", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public EventCollection __EventCollection;

    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Patient), ElementName="Patient", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Patient __Patient;

    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ServProvider), ElementName="ServProvider", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ServProvider __ServProvider;

    /// <summary>
    /// CopyDest and RefDoc have no typed property. Code reaches these lists through the fields
    /// themselves or through their enumerator properties.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CopyDest), ElementName="CopyDest", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public CopyDestCollection __CopyDestCollection;

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Requester), ElementName="Requester", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Requester __Requester;

    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(RelServProvider), ElementName="RelServProvider", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public RelServProviderCollection __RelServProviderCollection;

    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(RefDoc), ElementName="RefDoc", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public RefDocCollection __RefDocCollection;

    /// <summary>
    /// Passes the field, not a property, to CollectionHelper, together with the cursor by ref, so
    /// the helper is able to assign that cursor field for later calls.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator CopyDestEnumerator {
      get {
        return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.__CopyDestCollection, ref this._copyDestEnumerator);
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator RefDocEnumerator {
      get {
        return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.__RefDocCollection, ref this._refDocEnumerator);
      }
    }

    /// <summary>
    /// Returns null when no Event list is set. Otherwise the first call creates the list's
    /// enumerator and stores it, and every later call returns that same object. Its position
    /// therefore carries over: after one caller walks to the end, the next MoveNext returns false
    /// until Reset is called.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator EventEnumerator {
      get {
        if ((this.__EventCollection == null)) {
          return null;
        }
        // As with any ArrayList enumerator, adding or removing Event items after this point makes
        // the next MoveNext or Reset on the stored enumerator throw InvalidOperationException.
        if ((this._eventEnumerator == null)) {
          this._eventEnumerator = this.__EventCollection.GetEnumerator();
        }
        return this._eventEnumerator;
      }
    }

    /// <summary>
    /// The setter only replaces the list field. A cursor already stored in _eventEnumerator still
    /// belongs to the earlier list.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public EventCollection EventCollection {
      get {
        return this.__EventCollection;
      }
      set {
        this.__EventCollection = value;
      }
    }

    /// <summary>
    /// Patient, Requester and ServProvider are single child elements, so their properties are plain
    /// pass-throughs to the matching double-underscore fields and have no cursor.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Patient Patient {
      get {
        return this.__Patient;
      }
      set {
        this.__Patient = value;
      }
    }

    /// <summary>
    /// Same lazy, shared cursor as EventEnumerator, for the RelServProvider list. It is null when
    /// the list is unset; otherwise one stored enumerator is reused on every call.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator RelServProviderEnumerator {
      get {
        if ((this.__RelServProviderCollection == null)) {
          return null;
        }
        if ((this._relServProviderEnumerator == null)) {
          this._relServProviderEnumerator = this.__RelServProviderCollection.GetEnumerator();
        }
        return this._relServProviderEnumerator;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public RelServProviderCollection RelServProviderCollection {
      get {
        return this.__RelServProviderCollection;
      }
      set {
        this.__RelServProviderCollection = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Requester Requester {
      get {
        return this.__Requester;
      }
      set {
        this.__Requester = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ServProvider ServProvider {
      get {
        return this.__ServProvider;
      }
      set {
        this.__ServProvider = value;
      }
    }

    /// <summary>
    /// Lazy shared cursor for the ServReq list, built the same way as EventEnumerator. Each ServReq
    /// item also keeps its own ReasonAsText and Diagnosis cursors, independent of this one.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator ServReqEnumerator {
      get {
        if ((this.__ServReqCollection == null)) {
          return null;
        }
        if ((this._servReqEnumerator == null)) {
          this._servReqEnumerator = this.__ServReqCollection.GetEnumerator();
        }
        return this._servReqEnumerator;
      }
    }

    /// <summary>
    /// Setting a new list keeps any cursor already stored in _servReqEnumerator.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ServReqCollection ServReqCollection {
      get {
        return this.__ServReqCollection;
      }
      set {
        this.__ServReqCollection = value;
      }
    }
  }
}
