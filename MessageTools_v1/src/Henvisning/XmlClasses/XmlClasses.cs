/*
 * Maps an XML message tree onto classes for XmlSerializer. Henvisning is the top-level type and is
 * written as the element Message; the other classes are the nested parts it reaches, such as HCP,
 * Address and Diagnosis. Every serialized value lives in a public field prefixed with two
 * underscores, and that field's XmlElement attribute fixes the element name, the runtime type and
 * the namespace-qualified form. Because IsNullable is false, null fields are left out of the
 * output instead of being written as nil elements. The [XmlIgnore] properties wrap those same
 * fields, giving callers plain names without producing duplicate elements.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses {
	using System;
	using System.Xml.Serialization;
	using Tools;
	
	/// <summary>
	/// XmlRoot only takes effect when a class is serialized as the top-level object. When Address
	/// is nested, its element name comes from the parent's XmlElement, which is "Address" in HCP.
	/// HCP reads __TeleAddressCollection directly and keeps its own cached enumerator, so advancing
	/// this class's TeleAddressEnumerator does not move HCP's, or the reverse.
	/// </summary>
	[Serializable()]
	[XmlRootAttribute("Address", IsNullable=false)]
	public class Address : ITeleAddressCollectionParent {

		/// <summary>
		/// EditorBrowsable Advanced hides the field from default editor completion. It still has to
		/// stay public, because XmlSerializer only reads and writes public fields and properties.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute("Type", typeof(Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.CS __Type;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("StreetAdr", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __StreetAdr;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("PostalCode", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __PostalCode;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("City", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __City;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("County", typeof(Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.CS __County;

		[XmlElement("Country", typeof(Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Messages.Kith.XmlClasses.CS __Country;

		[XmlElement("CityDistr", typeof(Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Messages.Kith.XmlClasses.CS __CityDistr;

		/// <summary>
		/// Because XmlElement is placed on a collection, each URL item is written as its own
		/// repeated TeleAddress element with no wrapping element. When read back, every TeleAddress
		/// element becomes one item.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute("TeleAddress", typeof(Messages.Kith.XmlClasses.URL), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public URLCollection __TeleAddressCollection;

		/// <summary>
		/// Exposes the same object as __TeleAddressCollection. [XmlIgnore] keeps the list from
		/// being written a second time. Assigning here does not clear _teleAddressEnumerator.
		/// </summary>
		[XmlIgnore]
		public URLCollection TeleAddressCollection {
			get { return __TeleAddressCollection; }
			set { __TeleAddressCollection = value; }
		}

		/// <summary>
		/// Hands the cache field to CollectionHelper.GetEnumerator by ref, so the helper can write
		/// the enumerator it produces into _teleAddressEnumerator between reads.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator TeleAddressEnumerator {
			get { return CollectionHelper.GetEnumerator(TeleAddressCollection, ref _teleAddressEnumerator); }
		}
		private System.Collections.IEnumerator _teleAddressEnumerator;

	}

	/// <summary>
	/// Holds the name, the id, a string TypeId, an optional Appointment and an optional SubOrg.
	/// SubOrg is the only field here with a wrapper property.
	/// </summary>
	[Serializable()]
	[XmlRoot("Booking", IsNullable=false)]
	public class Booking : ISubOrgParent {

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Name", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __Name;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Id", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __Id;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("TypeId", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __TypeId;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Appointment", typeof(Appointment), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Appointment __Appointment;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("SubOrg", typeof(SubOrg), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public SubOrg __SubOrg;

		/// <summary>
		/// Plain pass-through to __SubOrg. It is excluded from XML so that SubOrg is serialized
		/// once, from the field.
		/// </summary>
		[XmlIgnore]
		public SubOrg SubOrgChild {
			get { return __SubOrg; }
			set {  __SubOrg = value; }
		}

	}

	/// <summary>
	/// Holds one coded Id and a repeated Spec list. The list can be reached only through the field
	/// and SpecEnum.
	/// </summary>
	[Serializable()]
	[XmlRoot("ClinInv", IsNullable=false)]
	public class ClinInv {

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Id", typeof(Messages.Kith.XmlClasses.CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.CV __Id;

		[XmlElement("Spec", typeof(Messages.Kith.XmlClasses.CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CVCollection __SpecCollection;

		/// <summary>
		/// Passes the field itself to CollectionHelper because ClinInv has no wrapper property for
		/// the list.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator SpecEnum {
			get { return CollectionHelper.GetEnumerator(__SpecCollection, ref _specEnum); }
		}
		private System.Collections.IEnumerator _specEnum;

	}

	/// <summary>
	/// Holds an optional coded heading, free text in TextResultValue, and any number of
	/// CodedComment elements.
	/// </summary>
	[Serializable()]
	[XmlRoot("Comment", IsNullable=false)]
	public class Comment {
		
		[XmlElement("Heading", typeof(Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Messages.Kith.XmlClasses.CS __Heading;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("TextResultValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __TextResultValue;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute("CodedComment", typeof(Messages.Kith.XmlClasses.CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public CVCollection __CodedCommentCollection;
		/// <summary>
		/// The property is typed as ArrayList while the field is a CVCollection, so the getter
		/// depends on CVCollection being assignable to ArrayList. The setter passes the field by
		/// ref to CollectionHelper.Copy instead of assigning it, which makes it the only wrapper
		/// setter in this file that does not assign directly.
		/// </summary>
		[XmlIgnore]
		public System.Collections.ArrayList CodedCommentCollection {
			get { return __CodedCommentCollection; }
			set { CollectionHelper.Copy(value, ref __CodedCommentCollection); }
		}

		/// <summary>
		/// Caches through CollectionHelper in _codedCommentEnum, the same way Address and ClinInv
		/// do.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator CodedCommentEnumerator {
			get { return CollectionHelper.GetEnumerator(__CodedCommentCollection, ref _codedCommentEnum); }
		}
		private System.Collections.IEnumerator _codedCommentEnum;

	}

	/// <summary>
	/// Pairs a coded Role with any number of CopyDestRole elements and one HCP. The HCP carries the
	/// party details.
	/// </summary>
	[Serializable()]
	[XmlRoot("CopyDest", IsNullable=false)]
	public class CopyDest : IHCPParent {

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Role", typeof(Messages.Kith.XmlClasses.CS), 
			Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.CS __Role;

		/// <summary>
		/// Each CopyDestRole in the collection is written as its own CopyDestRole element, with no
		/// wrapper around the group.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("CopyDestRole", typeof(CopyDestRole), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public CopyDestRoleCollection __CopyDestRoleCollection;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("HCP", typeof(HCP), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public HCP __HCP;

		/// <summary>
		/// _copyDestRoleEnum is passed by ref, so the helper can keep the enumerator between reads
		/// of this property.
		/// </summary>
		public System.Collections.IEnumerator CopyDestRoleEnum {
			get { return CollectionHelper.GetEnumerator(__CopyDestRoleCollection, ref _copyDestRoleEnum); }
		}
		private System.Collections.IEnumerator _copyDestRoleEnum;

		/// <summary>
		/// Pass-through to __HCP. It is excluded from XML so that HCP appears once in the output.
		/// </summary>
		[XmlIgnore]
		public HCP Hcp {
			get { return __HCP; }
			set {  __HCP = value; }
		}

	}

	/// <summary>
	/// Dept, HCPerson and HCProf share the same AdditionalId field, wrapper property and
	/// hand-written enumerator logic. Here TypeId is a CS code, not the plain string that Booking
	/// uses.
	/// </summary>
	[Serializable()]
	[XmlRoot("Dept", IsNullable=false)]
	public class Dept : IAdditionalIdCollectionParent {

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Type", typeof(Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.CS __Type;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Name", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __Name;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Id", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __Id;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("TypeId", typeof(Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.CS __TypeId;

		[XmlElementAttribute("AdditionalId", typeof(AdditionalId), 
			Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public AdditionalIdCollection __AdditionalIdCollection;
		/// <summary>
		/// Replacing the collection does not clear _additionalIdEnumerator. An enumerator already
		/// created keeps walking the list it was made from.
		/// </summary>
		[XmlIgnore]
		public AdditionalIdCollection AdditionalIdCollection {
			get { return __AdditionalIdCollection; }
			set { __AdditionalIdCollection = value; }
		}

		/// <summary>
		/// Written out in place instead of using CollectionHelper. It returns null while the
		/// collection is null; otherwise it builds an enumerator on the first read and returns that
		/// same object afterwards. Example: with three ids, calling MoveNext three times exhausts
		/// it, and the next read of this property returns that exhausted enumerator, whose MoveNext
		/// is false. For a fresh pass, enumerate AdditionalIdCollection directly.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator AdditionalIdEnumerator {
			get {
				if (__AdditionalIdCollection == null) { return null; }
				if (_additionalIdEnumerator == null) 
				{
					_additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
				}
				return _additionalIdEnumerator;
			}
		}
		/// <summary>
		/// Stays null until the first read of AdditionalIdEnumerator that finds a non-null
		/// collection.
		/// </summary>
		private System.Collections.IEnumerator _additionalIdEnumerator;

	}

	/// <summary>
	/// Holds one coded Concept with optional repeated Modifier elements.
	/// </summary>
	[Serializable()]
	[XmlRoot("Diagnosis", IsNullable=false)]
	public class Diagnosis : IModifierCollectionParent {

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Concept", typeof(Messages.Kith.XmlClasses.CV), 
			Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.CV __Concept;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Modifier", typeof(Modifier), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public ModifierCollection __ModifierCollection;

		/// <summary>
		/// Reads through the ModifierCollection property, which returns __ModifierCollection, so
		/// the property and the enumerator always see the same list.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator ModifierEnum {
			get { return CollectionHelper.GetEnumerator(ModifierCollection, ref _modifierEnum); }
		}
		private System.Collections.IEnumerator _modifierEnum;

		[XmlIgnore]
		public ModifierCollection ModifierCollection {
			get { return __ModifierCollection; }
			set { __ModifierCollection = value; }
		}

	}


	/// <summary>
	/// Groups an Inst, an HCProf, a coded speciality, two party id strings and one Address. HCP
	/// keeps no tele-address list of its own; its TeleAddress members read and write the list
	/// stored inside __Address.
	/// </summary>
	[Serializable()]
	[XmlRoot("HCP", IsNullable=false)]
	public class HCP : IAddressParent, ITeleAddressCollectionParent, IInstParent, IHCProfParent {

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Inst", typeof(Inst), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Inst __Inst;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("HCProf", typeof(HCProf), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public HCProf __HCProf;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("MedSpeciality", typeof(Messages.Kith.XmlClasses.CV), 
			Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.CV __MedSpeciality;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("PartyIdByRequester", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __PartyIdByRequester;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("PartyIdByServProv", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __PartyIdByServProv;

		/// <summary>
		/// The tele addresses that HCP exposes live inside this object, so a null Address also
		/// means no tele addresses.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Address", typeof(Address), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Address __Address;

		[XmlIgnore]
		public Inst Inst {
			get { return __Inst; }
			set {  __Inst = value; }
		}

		[XmlIgnore]
		public HCProf HCProf {
			get { return __HCProf; }
			set {  __HCProf = value; }
		}

		/// <summary>
		/// Clearing _teleAddressEnumerator here keeps the cache from pointing at the previous
		/// Address's list. Example: if A holds two URLs and one has been read, setting Address to B
		/// makes the next TeleAddressEnumerator read start at the first URL of B.
		/// </summary>
		[XmlIgnore]
		public Address Address {
			get { return __Address; }
			set {  __Address = value; _teleAddressEnumerator = null; }
		}

		/// <summary>
		/// The getter returns null when there is no Address. When Address is null, the setter does
		/// nothing and raises no error, so set Address before assigning a list here.
		/// </summary>
		[XmlIgnore]
		public URLCollection TeleAddressCollection {
			get {
				return __Address == null ? null : __Address.__TeleAddressCollection;
			}
			set {
				if (__Address != null) { __Address.__TeleAddressCollection = value; _teleAddressEnumerator = null; }
			}
		}

		/// <summary>
		/// Hands out one cached enumerator that is never reset, so a second read continues where
		/// the first stopped. Replacing Address or its TeleAddressCollection here starts a new one.
		/// Returns null while either Address or its collection is null.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator TeleAddressEnumerator {
			get {
				if (__Address == null) { return null; }
				if (__Address.__TeleAddressCollection == null) { return null; }
				if (_teleAddressEnumerator == null) 
				{
					_teleAddressEnumerator = __Address.__TeleAddressCollection.GetEnumerator();
				}
				return _teleAddressEnumerator;
			}
		}
		/// <summary>
		/// Shared by the Address setter, the TeleAddressCollection setter and
		/// TeleAddressEnumerator. Null means a new enumerator is built on the next read.
		/// </summary>
		private System.Collections.IEnumerator _teleAddressEnumerator;

	}

	/// <summary>
	/// Has the same shape as HCProf without the Type element: Name, Id, a coded TypeId and repeated
	/// AdditionalId elements.
	/// </summary>
	[Serializable()]
	[XmlRoot("HCPerson", IsNullable=false)]
	public class HCPerson : IAdditionalIdCollectionParent {

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Name", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __Name;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Id", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __Id;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("TypeId", typeof(Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.CS __TypeId;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute("AdditionalId", typeof(AdditionalId), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public AdditionalIdCollection __AdditionalIdCollection;

		/// <summary>
		/// Like Dept's setter, it leaves any cached enumerator bound to the previous collection.
		/// </summary>
		[XmlIgnore]
		public AdditionalIdCollection AdditionalIdCollection {
			get { return __AdditionalIdCollection; }
			set { __AdditionalIdCollection = value; }
		}

		/// <summary>
		/// Same lazy, never-reset cache as in Dept: null while there is no collection, otherwise
		/// one enumerator per instance.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator AdditionalIdEnumerator {
			get {
				if (__AdditionalIdCollection == null) { return null; }
				if (_additionalIdEnumerator == null) 
				{
					_additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
				}
				return _additionalIdEnumerator;
			}
		}
		private System.Collections.IEnumerator _additionalIdEnumerator;

	}

	/// <summary>
	/// Adds a coded Type to the members that HCPerson has. It is nested inside HCP through the
	/// HCProf field.
	/// </summary>
	[Serializable()]
	[XmlRoot("HCProf", IsNullable=false)]
	public class HCProf : IAdditionalIdCollectionParent {

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Type", typeof(Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.CS __Type;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Name", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __Name;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Id", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __Id;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("TypeId", typeof(Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.CS __TypeId;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute("AdditionalId", typeof(AdditionalId), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public AdditionalIdCollection __AdditionalIdCollection;

		/// <summary>
		/// Plain pass-through, excluded from XML so that AdditionalId elements come only from the
		/// field.
		/// </summary>
		[XmlIgnore]
		public AdditionalIdCollection AdditionalIdCollection {
			get { return __AdditionalIdCollection; }
			set { __AdditionalIdCollection = value; }
		}

		/// <summary>
		/// Returns the same enumerator object on every read once it has been created. The only way
		/// to get a fresh one is a new HCProf instance.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator AdditionalIdEnumerator {
			get {
				if (__AdditionalIdCollection == null) { return null; }
				if (_additionalIdEnumerator == null) 
				{
					_additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
				}
				return _additionalIdEnumerator;
			}
		}
		private System.Collections.IEnumerator _additionalIdEnumerator;

	}

	/// <summary>
	/// XmlRoot names the document element Message instead of the class name, so deserializing with
	/// this type expects a Message root. The class carries header fields and the ServReq body, all
	/// as bare fields without wrapper properties.
	/// </summary>
	[Serializable()]
	[XmlRoot("Message", IsNullable=false)]
	public class Henvisning : Messages.Common.ConvertToTypeBase {

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Type", typeof(Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.CS __Type;

		/// <summary>
		/// MsgVersion and MIGversion are plain strings, and nothing here checks their format.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("MsgVersion", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __MsgVersion;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("MIGversion", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __MIGversion;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("GenDate", typeof(Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.TS __GenDate;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("MsgId", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public string __MsgId;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("Status", typeof(Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Messages.Kith.XmlClasses.CS __Status;

		/// <summary>
		/// The body of the message. Like every field with IsNullable false, it is omitted from the
		/// output when null.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement("ServReq", typeof(ServReq), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public ServReq __ServReq;

	}
}
