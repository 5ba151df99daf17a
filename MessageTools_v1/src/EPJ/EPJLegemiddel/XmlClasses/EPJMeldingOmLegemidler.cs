/*
 * Defines the XML shape of a message about medicines given at a transfer, plus typed list wrappers
 * over ArrayList for its repeated parts. XmlSerializer reads and writes the double-underscore
 * public fields. The public properties of the same names are marked XmlIgnore and wrap those
 * fields: they raise a matching Specified flag, which decides whether an optional enum or bool
 * value is emitted, or they create a missing collection on first read. setMetaData fills the meta
 * attributes of the root class before it is serialized. Each typed collection adds cast-free Add,
 * Insert, Remove and indexer members over the object-based ArrayList API.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses {
	using System.Xml.Serialization;
	
	
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="LegemidlerAdministrertVedOverforing", IsNullable=false)]
	public partial class LegemidlerAdministrertVedOverforing : IMetaInfoContainer {
		
		/// <summary>
		/// XmlIgnore keeps this field out of the XML. Whatever it holds lives only in memory and is
		/// lost on a round trip.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator AdmAvHelsepersonellEnumerator;
		
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator EgenadministreringEnumerator;
		
		/// <summary>
		/// XmlSerializer writes this attribute only while __basiskomponenttypeSpecified is true. It
		/// pairs a member with a public bool named after it plus "Specified".
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="basiskomponenttype", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.basiskomponenttype __basiskomponenttype;
		
		/// <summary>
		/// The basiskomponenttype setter sets this flag, and so does the serializer when it reads
		/// the attribute. Assigning __basiskomponenttype directly leaves the flag as it was, so the
		/// value may never be written.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnore()]
		public bool __basiskomponenttypeSpecified;
		
		/// <summary>
		/// This is a reference type with no Specified partner. A null value omits the attribute,
		/// and any non-null string is written as is.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="komponenttype", DataType="string", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
		public string __komponenttype;
		
		/// <summary>
		/// Written only while __informasjonskategoriSpecified is true, the same way as the
		/// basiskomponenttype attribute.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="informasjonskategori", Namespace="http://www.kith.no/xmlstds/epj/meta/2008-02-20")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.informasjonskategori __informasjonskategori;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnore()]
		public bool __informasjonskategoriSpecified;
		
		/// <summary>
		/// Unqualified form writes this attribute with no namespace. The three meta attributes
		/// above carry the meta namespace instead. A null value omits it.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="komponentID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __komponentID;
		
		/// <summary>
		/// Unqualified and string-typed like komponentID. Nothing in this class sets it, so it
		/// stays null and is left out unless a caller assigns it.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="referanseViktigTilleggsinfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		public string __referanseViktigTilleggsinfo;
		
		/// <summary>
		/// Each item is written as its own AdmAvHelsepersonell element straight under the root,
		/// with no wrapping list element. A null field or an empty collection produces no such
		/// elements.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(AdmAvHelsepersonell), ElementName="AdmAvHelsepersonell", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public AdmAvHelsepersonellCollection __AdmAvHelsepersonellCollection;
		
		/// <summary>
		/// Repeated Egenadministrering elements follow all AdmAvHelsepersonell elements, because
		/// fields are serialized in declaration order.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Egenadministrering), ElementName="Egenadministrering", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public EgenadministreringCollection __EgenadministreringCollection;
		
		/// <summary>
		/// Any assignment marks the attribute as specified, even of the enum's default member. Once
		/// set, the attribute is always written. No member clears the flag except direct field
		/// access.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.basiskomponenttype basiskomponenttype {
			get {
				return this.__basiskomponenttype;
			}
			set {
				this.__basiskomponenttype = value;
				this.__basiskomponenttypeSpecified = true;
			}
		}
		
		/// <summary>
		/// Works like basiskomponenttype: the setter stores the value and forces
		/// __informasjonskategoriSpecified to true.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.informasjonskategori informasjonskategori {
			get {
				return this.__informasjonskategori;
			}
			set {
				this.__informasjonskategori = value;
				this.__informasjonskategoriSpecified = true;
			}
		}
		
		/// <summary>
		/// Reading this property never returns null. A null field, including one just set to null
		/// through the setter, is replaced by a new empty collection, so callers can Add at once. A
		/// read can therefore change the object's state.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public AdmAvHelsepersonellCollection AdmAvHelsepersonellCollection {
			get {
				if ((this.__AdmAvHelsepersonellCollection == null)) {
					this.__AdmAvHelsepersonellCollection = new AdmAvHelsepersonellCollection();
				}
				return this.__AdmAvHelsepersonellCollection;
			}
			set {
				this.__AdmAvHelsepersonellCollection = value;
			}
		}
		
		/// <summary>
		/// Lazily creates an empty EgenadministreringCollection on first read, the same way as
		/// AdmAvHelsepersonellCollection.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public EgenadministreringCollection EgenadministreringCollection {
			get {
				if ((this.__EgenadministreringCollection == null)) {
					this.__EgenadministreringCollection = new EgenadministreringCollection();
				}
				return this.__EgenadministreringCollection;
			}
			set {
				this.__EgenadministreringCollection = value;
			}
		}
		
		/// <summary>
		/// Call this before serializing if the meta attributes are wanted. The two enums go through
		/// their properties so their Specified flags turn true. __komponenttype is a string and is
		/// written whenever it is non-null. komponentID and referanseViktigTilleggsinfo are left
		/// untouched. Repeated calls simply overwrite the same three values.
		/// </summary>
		public void setMetaData() {
			this.basiskomponenttype = global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.basiskomponenttype.EPJ_dokument;
			// Assigned to the field directly because this string attribute has no Specified flag
			// to maintain.
			this.__komponenttype = "2.16.578.1.12.4.1.6.13.10302.0";
			this.informasjonskategori = global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses.informasjonskategori.Legemidler;
		}
	}
	
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public partial class EgenadministreringCollection : System.Collections.ArrayList {
		
		/// <summary>
		/// Casting to object makes overload resolution pick ArrayList.Add(object) rather than this
		/// method again, which would recurse. The same instance is returned so the caller can keep
		/// filling it in place.
		/// </summary>
		public Egenadministrering Add(Egenadministrering obj) {
			this.Add(((object)(obj)));
			return obj;
		}
		
		/// <summary>
		/// Appends a fresh, empty Egenadministrering and hands it back, so the caller sets its
		/// contents after it is already in the list.
		/// </summary>
		public Egenadministrering Add() {
			return this.Add(new Egenadministrering());
		}
		
		/// <summary>
		/// The object cast routes to ArrayList.Insert. The index must lie from 0 to Count
		/// inclusive, or ArrayList throws ArgumentOutOfRangeException.
		/// </summary>
		public void Insert(int index, Egenadministrering obj) {
			this.Insert(index, ((object)(obj)));
		}
		
		/// <summary>
		/// Removes only the first element equal to obj. If none matches, the list is left unchanged
		/// without an error.
		/// </summary>
		public void Remove(Egenadministrering obj) {
			this.Remove(((object)(obj)));
		}
		
		/// <summary>
		/// Hides ArrayList's object indexer. The getter casts, so an element of another type added
		/// through the base object overloads throws InvalidCastException when read here.
		/// </summary>
		public new Egenadministrering this[int index] {
			get {
				return ((Egenadministrering)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
	
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public partial class AdmAvHelsepersonellCollection : System.Collections.ArrayList {
		
		/// <summary>
		/// Same pattern as EgenadministreringCollection.Add: the cast reaches
		/// ArrayList.Add(object), and the argument is returned.
		/// </summary>
		public AdmAvHelsepersonell Add(AdmAvHelsepersonell obj) {
			this.Add(((object)(obj)));
			return obj;
		}
		
		/// <summary>
		/// Creates, appends and returns a new AdmAvHelsepersonell for the caller to fill.
		/// </summary>
		public AdmAvHelsepersonell Add() {
			return this.Add(new AdmAvHelsepersonell());
		}
		
		public void Insert(int index, AdmAvHelsepersonell obj) {
			this.Insert(index, ((object)(obj)));
		}
		
		/// <summary>
		/// Drops only the first equal element. It does nothing when obj is not present.
		/// </summary>
		public void Remove(AdmAvHelsepersonell obj) {
			this.Remove(((object)(obj)));
		}
		
		/// <summary>
		/// The typed getter throws InvalidCastException if the base list holds a
		/// non-AdmAvHelsepersonell object at that index.
		/// </summary>
		public new AdmAvHelsepersonell this[int index] {
			get {
				return ((AdmAvHelsepersonell)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
	
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public partial class UtlevertLegemiddelCollection : System.Collections.ArrayList {
		
		/// <summary>
		/// Casts to object to call the base Add, not this overload, and returns obj for chaining.
		/// </summary>
		public UtlevertLegemiddel Add(UtlevertLegemiddel obj) {
			this.Add(((object)(obj)));
			return obj;
		}
		
		public UtlevertLegemiddel Add() {
			return this.Add(new UtlevertLegemiddel());
		}
		
		public void Insert(int index, UtlevertLegemiddel obj) {
			this.Insert(index, ((object)(obj)));
		}
		
		public void Remove(UtlevertLegemiddel obj) {
			this.Remove(((object)(obj)));
		}
		
		/// <summary>
		/// Indexes the base list with a cast to UtlevertLegemiddel. An out-of-range index throws
		/// ArgumentOutOfRangeException from ArrayList.
		/// </summary>
		public new UtlevertLegemiddel this[int index] {
			get {
				return ((UtlevertLegemiddel)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
	
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public partial class LegemidlerAdministrertVedOverforingCollection : System.Collections.ArrayList {
		
		/// <summary>
		/// Same typed Add wrapper, here for whole LegemidlerAdministrertVedOverforing roots.
		/// </summary>
		public LegemidlerAdministrertVedOverforing Add(LegemidlerAdministrertVedOverforing obj) {
			this.Add(((object)(obj)));
			return obj;
		}
		
		public LegemidlerAdministrertVedOverforing Add() {
			return this.Add(new LegemidlerAdministrertVedOverforing());
		}
		
		public void Insert(int index, LegemidlerAdministrertVedOverforing obj) {
			this.Insert(index, ((object)(obj)));
		}
		
		public void Remove(LegemidlerAdministrertVedOverforing obj) {
			this.Remove(((object)(obj)));
		}
		
		/// <summary>
		/// The typed indexer casts each stored object back to LegemidlerAdministrertVedOverforing
		/// on read.
		/// </summary>
		public new LegemidlerAdministrertVedOverforing this[int index] {
			get {
				return ((LegemidlerAdministrertVedOverforing)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
	
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public partial class LegemiddelinfoCollection : System.Collections.ArrayList {
		
		/// <summary>
		/// Appends through ArrayList.Add(object) and returns the same Legemiddelinfo.
		/// </summary>
		public Legemiddelinfo Add(Legemiddelinfo obj) {
			this.Add(((object)(obj)));
			return obj;
		}
		
		public Legemiddelinfo Add() {
			return this.Add(new Legemiddelinfo());
		}
		
		public void Insert(int index, Legemiddelinfo obj) {
			this.Insert(index, ((object)(obj)));
		}
		
		public void Remove(Legemiddelinfo obj) {
			this.Remove(((object)(obj)));
		}
		
		/// <summary>
		/// Reads cast the stored object to Legemiddelinfo. Writes accept only that type through
		/// this indexer.
		/// </summary>
		public new Legemiddelinfo this[int index] {
			get {
				return ((Legemiddelinfo)(base[index]));
			}
			set {
				base[index] = value;
			}
		}
	}
	
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="Forskrivningsinfo", IsNullable=false)]
	public partial class Forskrivningsinfo {
		
		/// <summary>
		/// Each string field becomes a child element of the same name. A null value is omitted
		/// rather than written as an empty element, because IsNullable is false.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="BruksomradeTekst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __BruksomradeTekst;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="DosVeiledEnkel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __DosVeiledEnkel;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Nr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __Nr;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Navn", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __Navn;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="GeneriskNavn", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __GeneriskNavn;
		
		/// <summary>
		/// Written as an Atc element of the referenced type. Leaving the field null omits the
		/// element.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Atc", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Atc;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Legemiddelform", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Legemiddelform;
		
		/// <summary>
		/// Written as a Styrke element of the referenced type, and omitted when null.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), ElementName="Styrke", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __Styrke;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Bruk", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Bruk;
		
		/// <summary>
		/// The start and end of dosing use the same referenced type and are each omitted when null.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="DoseringStarttidspunkt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DoseringStarttidspunkt;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="DoseringSluttidspunkt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DoseringSluttidspunkt;
		
		/// <summary>
		/// A bool can't be null, so the value alone can't signal absence. The element appears only
		/// while __SkalIkkeTasSammenMedAnnetLegemiddelSpecified is true.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="SkalIkkeTasSammenMedAnnetLegemiddel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
		public bool __SkalIkkeTasSammenMedAnnetLegemiddel;
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __SkalIkkeTasSammenMedAnnetLegemiddelSpecified;
		
		/// <summary>
		/// Setting false still marks the value as specified, so an explicit false is written.
		/// Leaving it unset writes nothing at all.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SkalIkkeTasSammenMedAnnetLegemiddel {
			get {
				return this.__SkalIkkeTasSammenMedAnnetLegemiddel;
			}
			set {
				this.__SkalIkkeTasSammenMedAnnetLegemiddel = value;
				this.__SkalIkkeTasSammenMedAnnetLegemiddelSpecified = true;
			}
		}
	}
	
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="AdministrertLegemiddel", IsNullable=false)]
	public partial class AdministrertLegemiddel {
		
		/// <summary>
		/// Kvantum is free text here. No unit or numeric format is enforced by this class.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Kvantum", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __Kvantum;
	}
	
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="UtlevertLegemiddel", IsNullable=false)]
	public partial class UtlevertLegemiddel {
		
		/// <summary>
		/// Declared as an XML integer but held as a string. No numeric parsing or range check
		/// happens in this class, and a null value omits the element.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(ElementName="AntEnkeltdoser", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
		public string __AntEnkeltdoser;
	}
}
