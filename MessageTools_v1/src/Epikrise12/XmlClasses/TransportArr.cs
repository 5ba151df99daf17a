/*
 * Maps the TransportArr element and supplies the typed list classes used by the Epikrise12 message
 * classes, such as ServReqCollection for ServRprt and ReasonAsTextCollection and
 * DiagnosisCollection for ServReq. Every list class derives from ArrayList and adds the same five
 * thin members. Add of an item appends it and returns the same reference, and parameterless Add
 * builds a new default item and appends it. Insert and Remove forward to the base, and the indexer
 * casts on read. The matching typed Add and indexer are the pair XmlSerializer looks for when it
 * fills such a list during deserialization.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses {
  
  
  [System.Serializable()]
  [System.Xml.Serialization.XmlRootAttribute(ElementName="TransportArr", IsNullable=false)]
  public class TransportArr {
    
    /// <summary>
    /// Responsibility, Status and EscortRequired use the Kith CS coded type, while
    /// TransportRequirement uses CV. Each is left out of the XML when null.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Responsibility", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Responsibility;

    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Status", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Status;

    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="TransportRequirement", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TransportRequirement;

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="EscortRequired", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __EscortRequired;

    /// <summary>
    /// Type typeof(string) without a DataType lets XmlSerializer write the string as ordinary
    /// element text.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="Comment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string __Comment;
  }
  
  /// <summary>
  /// The class can still take any object through the inherited ArrayList.Add(object) or IList
  /// members. Only the typed indexer below enforces HCPerson, and it does so at read time with a
  /// cast.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class HCPersonCollection : System.Collections.ArrayList {
    
    /// <summary>
    /// Returns the argument itself, not a copy, so a caller can add an item and keep filling it in
    /// through the returned reference. Null is accepted and stored.
    /// </summary>
    public HCPerson Add(HCPerson obj) {
      base.Add(obj);
      return obj;
    }
    
    /// <summary>
    /// Builds the item with HCPerson's parameterless constructor and appends it. The new item is
    /// the one returned, so on an empty list it sits at index 0 and Count becomes 1.
    /// </summary>
    public HCPerson Add() {
      return this.Add(new HCPerson());
    }
    
    /// <summary>
    /// Index must lie from 0 to Count inclusive. With Count 2, Insert(2, x) appends, while
    /// Insert(3, x) throws ArgumentOutOfRangeException. Later items shift up by one.
    /// </summary>
    public void Insert(int index, HCPerson obj) {
      base.Insert(index, obj);
    }
    
    /// <summary>
    /// Removes only the first entry equal to obj under Equals, which is by reference unless the
    /// item type overrides it. If nothing matches, the list is left unchanged and no error is
    /// raised.
    /// </summary>
    public void Remove(HCPerson obj) {
      base.Remove(obj);
    }

    /// <summary>
    /// Reading throws ArgumentOutOfRangeException when index is negative or not below Count. It
    /// throws InvalidCastException if something other than an HCPerson was stored through the base
    /// class. A stored null reads back as null.
    /// </summary>
    public HCPerson this[int index] {
      get {
        return ((HCPerson)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  /// <summary>
  /// Same members and limits as HCPersonCollection. This list type backs
  /// ServRprt.__RefDocCollection, which ServRprt walks through RefDocEnumerator.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class RefDocCollection : System.Collections.ArrayList {
    
    public RefDoc Add(RefDoc obj) {
      base.Add(obj);
      return obj;
    }
    
    /// <summary>
    /// A new RefDoc is added even if an equal one is already present, because ArrayList keeps
    /// duplicates.
    /// </summary>
    public RefDoc Add() {
      return this.Add(new RefDoc());
    }
    
    public void Insert(int index, RefDoc obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(RefDoc obj) {
      base.Remove(obj);
    }

    public RefDoc this[int index] {
      get {
        return ((RefDoc)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class CommentCollection : System.Collections.ArrayList {
    
    public Comment Add(Comment obj) {
      base.Add(obj);
      return obj;
    }
    
    public Comment Add() {
      return this.Add(new Comment());
    }
    
    public void Insert(int index, Comment obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(Comment obj) {
      base.Remove(obj);
    }

    /// <summary>
    /// Assigning through the setter replaces the entry at index without changing Count. The index
    /// must already exist, so with Count 0 any assignment throws.
    /// </summary>
    public Comment this[int index] {
      get {
        return ((Comment)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class InfItemCollection : System.Collections.ArrayList {
    
    public InfItem Add(InfItem obj) {
      base.Add(obj);
      return obj;
    }
    
    /// <summary>
    /// Each call appends a fresh InfItem, so calling it twice leaves two distinct default items and
    /// raises Count by two.
    /// </summary>
    public InfItem Add() {
      return this.Add(new InfItem());
    }
    
    public void Insert(int index, InfItem obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(InfItem obj) {
      base.Remove(obj);
    }

    public InfItem this[int index] {
      get {
        return ((InfItem)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  /// <summary>
  /// Typed list for CodedComment items, with the same members and limits as HCPersonCollection.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class CodedCommentCollection : System.Collections.ArrayList {
    
    public CodedComment Add(CodedComment obj) {
      base.Add(obj);
      return obj;
    }
    
    public CodedComment Add() {
      return this.Add(new CodedComment());
    }
    
    public void Insert(int index, CodedComment obj) {
      base.Insert(index, obj);
    }
    
    /// <summary>
    /// When an item was added twice, Remove takes out only the earlier copy; the later one stays in
    /// place.
    /// </summary>
    public void Remove(CodedComment obj) {
      base.Remove(obj);
    }

    public CodedComment this[int index] {
      get {
        return ((CodedComment)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class DeptCollection : System.Collections.ArrayList {
    
    /// <summary>
    /// Returning obj lets a caller write list.Add(new Dept()) and keep a handle to the stored item
    /// in one step.
    /// </summary>
    public Dept Add(Dept obj) {
      base.Add(obj);
      return obj;
    }
    
    public Dept Add() {
      return this.Add(new Dept());
    }
    
    public void Insert(int index, Dept obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(Dept obj) {
      base.Remove(obj);
    }

    public Dept this[int index] {
      get {
        return ((Dept)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class PatRelHCPCollection : System.Collections.ArrayList {
    
    public PatRelHCP Add(PatRelHCP obj) {
      base.Add(obj);
      return obj;
    }
    
    public PatRelHCP Add() {
      return this.Add(new PatRelHCP());
    }
    
    /// <summary>
    /// Inserting at 0 puts the PatRelHCP first and moves every existing entry one index higher,
    /// which also changes the order XmlSerializer writes them in.
    /// </summary>
    public void Insert(int index, PatRelHCP obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(PatRelHCP obj) {
      base.Remove(obj);
    }

    public PatRelHCP this[int index] {
      get {
        return ((PatRelHCP)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  /// <summary>
  /// Backs ServReq.__ReasonAsTextCollection. On read, XmlSerializer fills it by calling the typed
  /// Add with each ReasonAsText element it meets, in document order.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class ReasonAsTextCollection : System.Collections.ArrayList {
    
    public ReasonAsText Add(ReasonAsText obj) {
      base.Add(obj);
      return obj;
    }
    
    public ReasonAsText Add() {
      return this.Add(new ReasonAsText());
    }
    
    public void Insert(int index, ReasonAsText obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(ReasonAsText obj) {
      base.Remove(obj);
    }

    public ReasonAsText this[int index] {
      get {
        return ((ReasonAsText)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  /// <summary>
  /// Backs ServReq.__DiagnosisCollection. Changing the typed indexer or the typed Add to a
  /// different item type would break the pairing XmlSerializer needs to fill this list.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class DiagnosisCollection : System.Collections.ArrayList {
    
    public Diagnosis Add(Diagnosis obj) {
      base.Add(obj);
      return obj;
    }
    
    public Diagnosis Add() {
      return this.Add(new Diagnosis());
    }
    
    public void Insert(int index, Diagnosis obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(Diagnosis obj) {
      base.Remove(obj);
    }

    public Diagnosis this[int index] {
      get {
        return ((Diagnosis)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class CopyDestRoleCollection : System.Collections.ArrayList {
    
    public CopyDestRole Add(CopyDestRole obj) {
      base.Add(obj);
      return obj;
    }
    
    public CopyDestRole Add() {
      return this.Add(new CopyDestRole());
    }
    
    public void Insert(int index, CopyDestRole obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(CopyDestRole obj) {
      base.Remove(obj);
    }

    public CopyDestRole this[int index] {
      get {
        return ((CopyDestRole)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class PatientRelPartyCollection : System.Collections.ArrayList {
    
    public PatientRelParty Add(PatientRelParty obj) {
      base.Add(obj);
      return obj;
    }
    
    public PatientRelParty Add() {
      return this.Add(new PatientRelParty());
    }
    
    public void Insert(int index, PatientRelParty obj) {
      base.Insert(index, obj);
    }
    
    /// <summary>
    /// Passing null removes the first null entry if there is one; otherwise nothing happens.
    /// </summary>
    public void Remove(PatientRelParty obj) {
      base.Remove(obj);
    }

    public PatientRelParty this[int index] {
      get {
        return ((PatientRelParty)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  /// <summary>
  /// Holds the Kith CV coded-value type rather than a local class, so the full namespace is
  /// repeated on every member. Its behavior matches the other lists.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class CVCollection : System.Collections.ArrayList {
    
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV obj) {
      base.Add(obj);
      return obj;
    }
    
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Add() {
      return this.Add(new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV());
    }
    
    public void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV obj) {
      base.Remove(obj);
    }

    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV this[int index] {
      get {
        return ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  /// <summary>
  /// Backs ServRprt.__EventCollection. ServRprt keeps one enumerator of this list, so changing the
  /// contents here invalidates that stored cursor.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class EventCollection : System.Collections.ArrayList {
    
    public Event Add(Event obj) {
      base.Add(obj);
      return obj;
    }
    
    public Event Add() {
      return this.Add(new Event());
    }
    
    public void Insert(int index, Event obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(Event obj) {
      base.Remove(obj);
    }

    public Event this[int index] {
      get {
        return ((Event)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class RelServProviderCollection : System.Collections.ArrayList {
    
    public RelServProvider Add(RelServProvider obj) {
      base.Add(obj);
      return obj;
    }
    
    /// <summary>
    /// The new RelServProvider is appended at the end, at the index equal to Count before the call.
    /// </summary>
    public RelServProvider Add() {
      return this.Add(new RelServProvider());
    }
    
    public void Insert(int index, RelServProvider obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(RelServProvider obj) {
      base.Remove(obj);
    }

    public RelServProvider this[int index] {
      get {
        return ((RelServProvider)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  /// <summary>
  /// Backs ServRprt.__ServReqCollection. Add() here creates a ServReq whose ReasonAsText and
  /// Diagnosis lists start as null, since ServReq sets no initial values.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class ServReqCollection : System.Collections.ArrayList {
    
    public ServReq Add(ServReq obj) {
      base.Add(obj);
      return obj;
    }
    
    public ServReq Add() {
      return this.Add(new ServReq());
    }
    
    public void Insert(int index, ServReq obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(ServReq obj) {
      base.Remove(obj);
    }

    public ServReq this[int index] {
      get {
        return ((ServReq)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  /// <summary>
  /// Backs ServRprt.__CopyDestCollection, which ServRprt reads only through CopyDestEnumerator or
  /// the field itself.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class CopyDestCollection : System.Collections.ArrayList {
    
    public CopyDest Add(CopyDest obj) {
      base.Add(obj);
      return obj;
    }
    
    public CopyDest Add() {
      return this.Add(new CopyDest());
    }
    
    public void Insert(int index, CopyDest obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(CopyDest obj) {
      base.Remove(obj);
    }

    public CopyDest this[int index] {
      get {
        return ((CopyDest)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
  
  /// <summary>
  /// Stores the Kith URL type. Like CVCollection, its Add() builds each item with that type's
  /// parameterless constructor.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class URLCollection : System.Collections.ArrayList {
    
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj) {
      base.Add(obj);
      return obj;
    }
    
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL Add() {
      return this.Add(new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL());
    }
    
    public void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj) {
      base.Insert(index, obj);
    }
    
    public void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL obj) {
      base.Remove(obj);
    }

    /// <summary>
    /// Typed read of a URL entry. An out-of-range index, or a non-URL object stored through the
    /// base ArrayList, throws as in the other lists.
    /// </summary>
    public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL this[int index] {
      get {
        return ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.URL)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
}
