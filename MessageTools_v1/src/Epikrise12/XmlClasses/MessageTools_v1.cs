/*
 * Defines XML-serializable message classes for events, care providers, persons, institutions,
 * locations and modifiers. System.Xml.Serialization maps each class to qualified XML elements.
 * Each class carries its XML content in public double-underscore fields, which XmlSerializer reads
 * and writes. The matching properties are marked XmlIgnore, so they never add a second copy of an
 * element. For each repeated list a class also keeps a private IEnumerator field: getters that
 * build the enumerator themselves create it on first read and return that same instance
 * afterwards, and the rest hand the field by ref to CollectionHelper.GetEnumerator.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses {

/// <summary>
/// Event holds one event node: PlannedEvent and ReportedEvent elements, a coded service type,
/// recipient, priority and outcome, an expected duration and an id. It also holds repeated child
/// lists, including nested Event elements, so events can form a tree of any depth.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="Event", IsNullable=false)]
public class Event : IReportedEventParent,ICommentCollectionParent,IRelServProviderCollectionParent
{
	
	/// <summary>
	/// The six enumerator fields below are per-list caches. XmlSerializer skips them because they
	/// are private, and neither collection setter in Event clears them when a list is replaced.
	/// </summary>
	private System.Collections.IEnumerator _assRequestEnum;
	
	private System.Collections.IEnumerator _codedCommentEnum;
	
	private System.Collections.IEnumerator _commentEnum;
	
	private System.Collections.IEnumerator _eventLocationEnum;
	
	private System.Collections.IEnumerator _infItemEnum;
	
	private System.Collections.IEnumerator _relServProviderEnumerator;
	
	/// <summary>
	/// XmlSerializer writes this field as a PlannedEvent element and omits it entirely when it is
	/// null, since IsNullable=false rules out an xsi:nil element; the same holds for every element
	/// field in this file.
	/// </summary>
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(PlannedEvent), ElementName="PlannedEvent", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public PlannedEvent __PlannedEvent;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(ReportedEvent), ElementName="ReportedEvent", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public ReportedEvent __ReportedEvent;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CS), ElementName="ServType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.CS __ServType;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CS), ElementName="Recipient", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.CS __Recipient;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CS), ElementName="Priority", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.CS __Priority;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CS), ElementName="AdmOutcome", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.CS __AdmOutcome;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.PQ), ElementName="ExpDuration", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.PQ __ExpDuration;
	
	/// <summary>
	/// The schema type xs:integer is one that XmlSerializer accepts only on a string member, so the
	/// value is held as text rather than a number, which also lets it exceed the range of long.
	/// </summary>
	[System.Xml.Serialization.XmlElementAttribute(ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __Id;
	
	/// <summary>
	/// Because XmlElementAttribute sits on a collection, each item is written as its own Event
	/// element directly inside this one, with no wrapper element around the list.
	/// </summary>
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Event), ElementName="Event", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public EventCollection __EventCollection;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Service), ElementName="Service", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Service __Service;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(RelServProvider), ElementName="RelServProvider", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public RelServProviderCollection __RelServProviderCollection;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(AssRequest), ElementName="AssRequest", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public AssRequestCollection __AssRequestCollection;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(EventLocation), ElementName="EventLocation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public EventLocationCollection __EventLocationCollection;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(InfItem), ElementName="InfItem", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public InfItemCollection __InfItemCollection;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Comment), ElementName="Comment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public CommentCollection __CommentCollection;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CodedComment), ElementName="CodedComment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public CodedCommentCollection __CodedCommentCollection;

    /// <summary>
    /// These four list enumerators go through CollectionHelper.GetEnumerator, passing the cache
    /// field by ref, so that helper can fill or reuse the field that stays with this Event between
    /// calls.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator AssRequestEnum
    {
        get
        {
			return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__AssRequestCollection, ref this._assRequestEnum);
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator EventLocationEnum
    {
        get
        {
			return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__EventLocationCollection, ref this._eventLocationEnum);
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator InfItemEnum
    {
        get
        {
			return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__InfItemCollection, ref this._infItemEnum);
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator CodedCommentEnum
    {
        get
        {
			return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__CodedCommentCollection, ref this._codedCommentEnum);
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator CommentEnum
    {
        get
        {
			// CommentEnum reads the list through the CommentCollection property rather than the
			// field, but that property returns the field unchanged, so both see the same list.
			return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.CommentCollection, ref this._commentEnum);
        }
    }
	
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public CommentCollection CommentCollection
	{
		get
		{
			return __CommentCollection;
		}
		set
		{
			__CommentCollection = value;
		}
	}
	
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public ReportedEvent ReportedEvent
	{
		get
		{
			return __ReportedEvent;
		}
		set
		{
			__ReportedEvent = value;
		}
	}
	
	/// <summary>
	/// Returns null while there is no list, without creating a cache, so a list assigned later
	/// still gets a fresh enumerator on the next read.
	/// </summary>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator RelServProviderEnumerator
    {
        get
        {
			if (this.__RelServProviderCollection == null)
			{
				return null;
			}
			// Built once and then returned as is, so all readers share one cursor. For example,
			// with two providers, after two MoveNext calls a third returns false, and later reads
			// return the same spent enumerator unless a caller calls Reset on it.
			if (this._relServProviderEnumerator == null)
			{
				this._relServProviderEnumerator = this.__RelServProviderCollection.GetEnumerator();
			}
			return this._relServProviderEnumerator;
        }
    }
	
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public RelServProviderCollection RelServProviderCollection
	{
		get
		{
			return __RelServProviderCollection;
		}
		// Replacing the list keeps _relServProviderEnumerator as it was, so an enumerator built
		// earlier still walks the list it was created from.
		set
		{
			__RelServProviderCollection = value;
		}
	}
	
	
}

/// <summary>
/// HCP groups an institution, a health-care professional, a coded medical specialty and an address.
/// Its tele-address members reach into the Address object rather than holding a list of their own.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="HCP", IsNullable=false)]
public class HCP : IAddressParent, ITeleAddressCollectionParent,IInstParent,IHCProfParent
{
	
	/// <summary>
	/// Cache for TeleAddressEnumerator. It is tied to the tele-address list of whatever Address was
	/// present on first access, until Address or its list is replaced here.
	/// </summary>
	private System.Collections.IEnumerator _teleAddressEnumerator;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Inst), ElementName="Inst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Inst __Inst;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(HCProf), ElementName="HCProf", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public HCProf __HCProf;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CV), ElementName="MedSpecialty", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.CV __MedSpecialty;
	
	/// <summary>
	/// Assigning this public field directly skips the Address setter, so the tele-address cache is
	/// not cleared that way.
	/// </summary>
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Address), ElementName="Address", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Address __Address;
	
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public Inst Inst
	{
		get
		{
			return __Inst;
		}
		set
		{
			__Inst = value;
		}
	}
	
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public HCProf HCProf
	{
		get
		{
			return __HCProf;
		}
		set
		{
			__HCProf = value;
		}
	}
	
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public Address Address
	{
		get
		{
			return __Address;
		}
		set
		{
			__Address = value;
			// Clearing the cache here makes the next TeleAddressEnumerator read start on the new
			// address's list. When value is null, that read returns null and the cache stays
			// empty.
			_teleAddressEnumerator = null;
		}
	}

	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public URLCollection TeleAddressCollection
	{
		get
		{
			// Without an Address there is nowhere for tele-addresses to live, so the getter
			// returns null rather than throwing.
			if (__Address == null)
			{
				return null;
			}
			return __Address.__TeleAddressCollection;
		}
		set
		{
			// With no Address, the assignment is dropped without error and the value is lost, so
			// an Address must be set first. For example, setting TeleAddressCollection and then
			// Address leaves the new Address with whatever list it already carried.
			if (__Address != null)
			{
				__Address.__TeleAddressCollection = value;
				_teleAddressEnumerator = null;
			}
		}
	}

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator TeleAddressEnumerator
    {
        get
        {
			if (__Address == null)
			{
				return null;
			}
			// Either a missing address or a missing list gives null, and no enumerator is created
			// in that case.
			if (__Address.__TeleAddressCollection == null)
			{
				return null;
			}
			// Reused on later calls until Address or its list is replaced here.
			if (this._teleAddressEnumerator == null)
			{
				this._teleAddressEnumerator = this.__Address.__TeleAddressCollection.GetEnumerator();
			}
			return this._teleAddressEnumerator;
        }
    }
		
}

/// <summary>
/// HCPerson carries a name, an id with its coded id type, and a list of extra ids, and caches one
/// enumerator over those extra ids.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="HCPerson", IsNullable=false)]
public class HCPerson : IAdditionalIdCollectionParent
{

	private System.Collections.IEnumerator _additionalIdEnumerator;
	
	[System.Xml.Serialization.XmlElementAttribute(ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __Name;
	
	[System.Xml.Serialization.XmlElementAttribute(ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __Id;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CS), ElementName="TypeId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.CS __TypeId;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(AdditionalId), ElementName="AdditionalId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public AdditionalIdCollection __AdditionalIdCollection;
	
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public AdditionalIdCollection AdditionalIdCollection
	{
		get
		{
			return __AdditionalIdCollection;
		}
		set
		{
			__AdditionalIdCollection = value;
		}
	}

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator AdditionalIdEnumerator
    {
        get
        {
			if (__AdditionalIdCollection == null)
			{
				return null;
			}
			// The enumerator is made once and reused. The AdditionalIdCollection setter leaves it
			// in place, so after the list is replaced it still refers to the list it was built on.
			if (this._additionalIdEnumerator == null)
			{
				this._additionalIdEnumerator = this.__AdditionalIdCollection.GetEnumerator();
			}
			return this._additionalIdEnumerator;
        }
    }

}

/// <summary>
/// HCProf has the same id and extra-id handling as HCPerson, plus coded type, position and
/// qualification entries.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="HCProf", IsNullable=false)]
public class HCProf : IAdditionalIdCollectionParent
{

	private System.Collections.IEnumerator _additionalIdEnumerator;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.CS __Type;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CV), ElementName="Position", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.CV __Position;
	
	[System.Xml.Serialization.XmlElementAttribute(ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __Name;
	
	/// <summary>
	/// Each qualification is written as its own Qual element of type CV. No property or enumerator
	/// wraps this list, so callers work with the field.
	/// </summary>
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CV), ElementName="Qual", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public CVCollection __QualCollection;
	
	[System.Xml.Serialization.XmlElementAttribute(ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __Id;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CS), ElementName="TypeId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.CS __TypeId;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(AdditionalId), ElementName="AdditionalId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public AdditionalIdCollection __AdditionalIdCollection;
	
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public AdditionalIdCollection AdditionalIdCollection
	{
		get
		{
			return __AdditionalIdCollection;
		}
		set
		{
			__AdditionalIdCollection = value;
		}
	}

    /// <summary>
    /// Null while there is no list; otherwise one cached enumerator, shared by every reader and not
    /// reset when AdditionalIdCollection is set.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator AdditionalIdEnumerator
    {
        get
        {
			if (__AdditionalIdCollection == null)
			{
				return null;
			}
			if (this._additionalIdEnumerator == null)
			{
				this._additionalIdEnumerator = this.__AdditionalIdCollection.GetEnumerator();
			}
			return this._additionalIdEnumerator;
        }
    }

}

/// <summary>
/// Inst describes an institution with a name, type and id, plus repeated departments, persons and
/// extra ids. It keeps one cached enumerator per list, and only the department cursor can be
/// rewound from here.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="Inst", IsNullable=false)]
public class Inst : IDeptCollectionParent,IHCPersonCollectionParent,IAdditionalIdCollectionParent
{
	[System.Xml.Serialization.XmlElementAttribute(ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __Name;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.CS __Type;
	
	[System.Xml.Serialization.XmlElementAttribute(ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __Id;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CS), ElementName="TypeId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.CS __TypeId;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Dept), ElementName="Dept", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public DeptCollection __DeptCollection;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(HCPerson), ElementName="HCPerson", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public HCPersonCollection __HCPersonCollection;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(AdditionalId), ElementName="AdditionalId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public AdditionalIdCollection __AdditionalIdCollection;

	/// <summary>
	/// These three caches are filled lazily by the enumerator getters below, and none of the
	/// collection setters touches them.
	/// </summary>
	private System.Collections.IEnumerator _deptEnumerator;
	private System.Collections.IEnumerator _hCPersonEnumerator;
	private System.Collections.IEnumerator _additionalIdEnumerator;
	
    /// <summary>
    /// Rewinds the cached department cursor, which under the IEnumerator contract places it before
    /// the first item. If DeptEnumerator has not built one yet, nothing happens, and the next read
    /// creates a fresh enumerator anyway. For example, after walking three departments, calling
    /// this and then MoveNext yields the first department again.
    /// </summary>
    public void ResetDeptEnumerator()
    {
        if (_deptEnumerator != null)
            _deptEnumerator.Reset();
    }

	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public DeptCollection DeptCollection
	{
		get
		{
			return __DeptCollection;
		}
		set
		{
			__DeptCollection = value;
		}
	}
	
	/// <summary>
	/// Returns null when there is no department list. Otherwise it returns the single cached
	/// enumerator, the only one in this file with a matching reset method.
	/// </summary>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public System.Collections.IEnumerator DeptEnumerator
	{
		get
		{
			if (__DeptCollection == null)
			{
				return null;
			}
			if (this._deptEnumerator == null)
			{
				this._deptEnumerator = this.__DeptCollection.GetEnumerator();
			}
			return this._deptEnumerator;
		}
	}

    /// <summary>
    /// HCPersonEnumerator and AdditionalIdEnumerator follow the same create-once pattern, but Inst
    /// offers no way to rewind them, so a caller must call Reset on the returned enumerator itself.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator HCPersonEnumerator
    {
        get
        {
			if (__HCPersonCollection == null)
			{
				return null;
			}
			if (this._hCPersonEnumerator == null)
			{
				this._hCPersonEnumerator = this.__HCPersonCollection.GetEnumerator();
			}
			return this._hCPersonEnumerator;
        }
    }
	
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public HCPersonCollection HCPersonCollection
	{
		get
		{
			return __HCPersonCollection;
		}
		set
		{
			__HCPersonCollection = value;
		}
	}
	
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public AdditionalIdCollection AdditionalIdCollection
	{
		get
		{
			return __AdditionalIdCollection;
		}
		set
		{
			__AdditionalIdCollection = value;
		}
	}

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator AdditionalIdEnumerator
    {
        get
        {
			if (__AdditionalIdCollection == null)
			{
				return null;
			}
			if (this._additionalIdEnumerator == null)
			{
				this._additionalIdEnumerator = this.__AdditionalIdCollection.GetEnumerator();
			}
			return this._additionalIdEnumerator;
        }
    }
}

/// <summary>
/// Location holds a coded type, a description, an institution, an address and repeated
/// sub-locations. Unlike the other classes, it has no wrapping properties for these fields, only an
/// enumerator over the sub-locations.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="Location", IsNullable=false)]
public class Location
{
	private System.Collections.IEnumerator _subLocationEnum;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.CS __Type;
	
	[System.Xml.Serialization.XmlElementAttribute(ElementName="Description", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __Description;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Inst), ElementName="Inst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Inst __Inst;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Address), ElementName="Address", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Address __Address;
	
	/// <summary>
	/// Each sub-location is written as its own SubLocation element inside Location, with no wrapper
	/// element around the list.
	/// </summary>
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(SubLocation), ElementName="SubLocation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public SubLocationCollection __SubLocationCollection;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator SubLocationEnum
    {
        get
        {
			// The cache field goes by ref, so CollectionHelper can keep an enumerator with this
			// Location between calls.
			return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__SubLocationCollection, ref this._subLocationEnum);
        }
    }
}	

/// <summary>
/// Modifier pairs a coded name with a list of coded values, each written as its own Value element
/// of type CV.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(ElementName="Modifier", IsNullable=false)]
public class Modifier
{
	
	private System.Collections.IEnumerator _valueEnum;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CS), ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public Kith.XmlClasses.CS __Name;
	
	[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Kith.XmlClasses.CV), ElementName="Value", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public CVCollection __ValueCollection;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.Collections.IEnumerator ValueEnum
    {
        get
        {
			// ValueEnum reads through the ValueCollection property, which returns the field
			// unchanged, so it sees the same list as direct field access.
			return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(ValueCollection, ref this._valueEnum);
        }
    }	
	
	/// <summary>
	/// Setting a new list here leaves _valueEnum as it was.
	/// </summary>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public CVCollection ValueCollection
	{
		get
		{
			return __ValueCollection;
		}
		set
		{
			__ValueCollection = value;
		}
	}
}
}
