/*
 * Maps a claim document to and from XML through XmlSerializer. The root, BehandlerKrav, holds a
 * practice type, an account, a list of Enkeltregning bills and a Krav summary. Each bill carries a
 * Patient and a Behandling, which nests coded values (CS, CV), repeated lists, and SumKrav amounts
 * held as MO. Public fields with double-underscore names carry the XML mapping, while XmlIgnore
 * properties give code access; the collection setters and enumerators go through CollectionHelper.
 * Value-type members are paired with a *Specified flag that must be true for the value to be
 * written, and CS and CV convert implicitly to and from their Kith.XmlClasses namesakes.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.BehandlerKrav.XmlClasses
{
	/// <summary>
	/// Root type of the document: an XmlSerializer built for this type reads and writes a top-level
	/// BehandlerKrav element, and IsNullable=false means a null root is not written as an xsi:nil
	/// element.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "BehandlerKrav", IsNullable = false)]
	[Serializable()]
	public class BehandlerKrav : ConvertToTypeBase
	{
		#region enumerators
		/// <summary>
		/// XmlSerializer maps only public members, so this private enumerator never reaches the
		/// XML. It is handed by reference to CollectionHelper.GetEnumerator, so whatever the helper
		/// stores here stays on this instance between reads of EnkeltregningEnumerator.
		/// </summary>
		private System.Collections.IEnumerator _enkeltregningEnum;
			#endregion enumerators
			#region fields 
/// <summary>
/// A null string field with IsNullable=false is left out of the output rather than written as nil;
/// the same holds for every reference-typed field below.
/// </summary>
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(string) ,ElementName="Praksistype", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public string __Praksistype;
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(string) ,ElementName="Konto", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public string __Konto;
/// <summary>
/// With XmlElement on a collection field, each item is written as its own repeated Enkeltregning
/// element directly under the root, with no wrapper element. Type=typeof(Enkeltregning) is the only
/// item type the serializer expects in this list.
/// </summary>
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(Enkeltregning) ,ElementName="Enkeltregning", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public EnkeltregningCollection __EnkeltregningCollection;
/// <summary>
/// Summary block for the whole claim, holding the bill count and the combined sum; it is not filled
/// from the bills by any code here, so callers set it themselves.
/// </summary>
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(Krav) ,ElementName="Krav", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public Krav  __Krav;
			#endregion fields
			#region properties 
/// <summary>
/// Typed as ArrayList so callers can work with the list without naming EnkeltregningCollection;
/// XmlIgnore keeps this property from being mapped a second time next to the
/// __EnkeltregningCollection field.
/// </summary>
[System.Xml.Serialization.XmlIgnore()]
public System.Collections.ArrayList EnkeltregningCollection {
	get
	{
		// Returns the field itself, widened to ArrayList, so items added through the getter land
		// in the serialized list; it returns null while the field is unset.
		return __EnkeltregningCollection;
	}
	set
	{
		// The field is passed by reference, so CollectionHelper.Copy can replace the
		// EnkeltregningCollection instance rather than only fill it.
		CollectionHelper.Copy(value, ref __EnkeltregningCollection);
	}
}

/// <summary>
/// Read-only access to the bills as a plain IEnumerator; it carries no mapping and exists only for
/// code that walks the list.
/// </summary>
[System.Xml.Serialization.XmlIgnore()]
public System.Collections.IEnumerator EnkeltregningEnumerator {
	get
	{
		// Both the list and the cached-enumerator field go to the helper, the latter by reference,
		// so the helper decides whether to reuse or replace the enumerator held on this instance.
		return CollectionHelper.GetEnumerator(__EnkeltregningCollection, ref _enkeltregningEnum);
	}
}

			#endregion properties
	} //BehandlerKrav
		#region generated

/// <summary>
/// One treatment within a bill: codes, diagnoses, referral data, tariff lines, teeth and the summed
/// amounts. It is nested under Enkeltregning through that type's __Behandling field.
/// </summary>
[System.Xml.Serialization.XmlRootAttribute(ElementName = "Behandling", IsNullable = false)]
[Serializable()]
public class Behandling
{
	#region enumerators
	/// <summary>
	/// Each of these four private fields backs one *Enumerator property below and is passed by
	/// reference to CollectionHelper.GetEnumerator; as private fields they are never serialized.
	/// </summary>
	private System.Collections.IEnumerator _diagnoseEnum;
	private System.Collections.IEnumerator _henvisningsDiagnoseEnum;
	private System.Collections.IEnumerator _takstEnum;
	private System.Collections.IEnumerator _tannEnum;
	#endregion enumerators
	#region fields 
/// <summary>
/// CS is a coded value written as attributes V and DN on the KodeEgenandel element; a null field
/// leaves the element out.
/// </summary>
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS) ,ElementName="KodeEgenandel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified) ]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public CS __KodeEgenandel;
/// <summary>
/// Each CV in this list becomes its own repeated Diagnose element in list order, with no wrapper.
/// </summary>
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV) ,ElementName="Diagnose", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified) ]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public CVCollection __DiagnoseCollection;
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName="TilsagnTK",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified) ]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public CS __TilsagnTK;
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(string), ElementName="Sykdomslistepunkt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public string __Sykdomslistepunkt;
/// <summary>
/// DataType="date" makes XmlSerializer write only the calendar day, so the time of day set by the
/// constructor is dropped on output.
/// </summary>
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(System.DateTime), ElementName="HenvisningsDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date") ]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public System.DateTime __HenvisningsDato;
	/// <summary>
	/// XmlSerializer pairs this flag with __HenvisningsDato by the name suffix Specified: when
	/// false, HenvisningsDato is omitted however the date is set, and on reading it is set to true
	/// when the element was present.
	/// </summary>
	[System.Xml.Serialization.XmlIgnore()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public bool __HenvisningsDatoSpecified;
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(string) ,ElementName="HenvisningsId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public string __HenvisningsId;
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV) ,ElementName="HenvisningsDiagnose", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified) ]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public CVCollection __HenvisningsDiagnoseCollection;
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(System.DateTime), ElementName="OperasjonsDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public System.DateTime __OperasjonsDato;
	[System.Xml.Serialization.XmlIgnore()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public bool __OperasjonsDatoSpecified;
/// <summary>
/// Example: with __BehandlingsNr = 3 and __BehandlingsNrSpecified false, no BehandlingsNr element
/// is written; setting the flag to true writes BehandlingsNr with the text 3. A default int of 0 is
/// only written when the flag is true.
/// </summary>
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(int), ElementName="BehandlingsNr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public int __BehandlingsNr;
	/// <summary>
	/// Same Specified pairing as the date flags: it must be set to true by the caller, as nothing
	/// in this type sets it.
	/// </summary>
	[System.Xml.Serialization.XmlIgnore()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public bool __BehandlingsNrSpecified;
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(string), ElementName="RelatertBehandler", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public string __RelatertBehandler;
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName="Moderasjonskode",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified) ]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public CS __Moderasjonskode;
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName="Behandlingsform",IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified) ]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public CS __Behandlingsform;
/// <summary>
/// Each CS in the list is written as a repeated Tann element carrying V and DN attributes.
/// </summary>
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS) ,ElementName="Tann", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified) ]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public CSCollection __TannCollection;
/// <summary>
/// Each Takst item becomes a repeated Takst element; the Takst type itself is referenced here but
/// not defined in this namespace block.
/// </summary>
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(Takst) ,ElementName="Takst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified) ]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public TakstCollection __TakstCollection;
/// <summary>
/// Amounts for this treatment; both members of SumKrav are MO values whose V only appears when its
/// own Specified flag is true.
/// </summary>
[System.Xml.Serialization.XmlElementAttribute(Type = typeof(SumKrav) ,ElementName="SumKrav", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified) ]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public SumKrav  __SumKrav;
	#endregion fields
	#region properties 
	/// <summary>
	/// Same pattern as BehandlerKrav.EnkeltregningCollection: the getter hands back the live
	/// CVCollection as an ArrayList, and the setter lets CollectionHelper replace the field.
	/// </summary>
	[System.Xml.Serialization.XmlIgnore()]
	public System.Collections.ArrayList DiagnoseCollection {
		get
		{
			return __DiagnoseCollection;
		}
		set
		{
			CollectionHelper.Copy(value, ref __DiagnoseCollection);
		}
	}
	
	[System.Xml.Serialization.XmlIgnore()]
	public System.Collections.IEnumerator DiagnoseEnumerator {
		get
		{
			return CollectionHelper.GetEnumerator(__DiagnoseCollection, ref _diagnoseEnum);
		}
	}
	
	[System.Xml.Serialization.XmlIgnore()]
	public System.Collections.ArrayList HenvisningsDiagnoseCollection {
		get
		{
			return __HenvisningsDiagnoseCollection;
		}
		set
		{
			CollectionHelper.Copy(value, ref __HenvisningsDiagnoseCollection);
		}
	}
	
	[System.Xml.Serialization.XmlIgnore()]
	public System.Collections.IEnumerator HenvisningsDiagnoseEnumerator {
		get
		{
			return CollectionHelper.GetEnumerator(__HenvisningsDiagnoseCollection, ref _henvisningsDiagnoseEnum);
		}
	}
	
	[System.Xml.Serialization.XmlIgnore()]
	public System.Collections.ArrayList TakstCollection {
		get
		{
			return __TakstCollection;
		}
		set
		{
			CollectionHelper.Copy(value, ref __TakstCollection);
		}
	}
	
	[System.Xml.Serialization.XmlIgnore()]
	public System.Collections.IEnumerator TakstEnumerator {
		get
		{
			return CollectionHelper.GetEnumerator(__TakstCollection, ref _takstEnum);
		}
	}
	
	[System.Xml.Serialization.XmlIgnore()]
	public System.Collections.ArrayList TannCollection {
		get
		{
			return __TannCollection;
		}
		set
		{
			CollectionHelper.Copy(value, ref __TannCollection);
		}
	}
	
	[System.Xml.Serialization.XmlIgnore()]
	public System.Collections.IEnumerator TannEnumerator {
		get
		{
			return CollectionHelper.GetEnumerator(__TannCollection, ref _tannEnum);
		}
	}
	
	#endregion properties
	#region constructor 
	/// <summary>
	/// Both dates start at the moment of construction, but since both Specified flags start false,
	/// neither date is written until the caller sets the matching flag.
	/// </summary>
	public Behandling()
	{
		// Because of this initializer, reading a missing referral date after deserialization
		// yields the time the object was created, not DateTime.MinValue; check
		// __HenvisningsDatoSpecified to know whether the element was present.
		__HenvisningsDato = System.DateTime.Now;
		__OperasjonsDato = System.DateTime.Now;
	}
	#endregion constructor
}
#endregion generated
#region generated2
/// <summary>
/// Coded simple value: V is the code and DN the display text, both mapped to XML attributes.
/// TypeName "CS" is the XML type name used for any element typed as CS.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(TypeName = "CS")]
[Serializable()]
[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
public class CS
{
	#region fields 
	/// <summary>
	/// Form Unqualified keeps the V attribute without a namespace prefix; DataType token maps the
	/// string to xs:token.
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="V", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="token")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __V;
	/// <summary>
	/// DN is a plain xs:string attribute; a null value leaves the attribute off.
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DN", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __DN;
#endregion fields
#region Implicit operator
	/// <summary>
	/// Lets a CS from this namespace be used wherever the Kith.XmlClasses CS is expected, with no
	/// cast written. A null input gives null; otherwise a new Kith CS is built holding the same DN
	/// and V string references.
	/// </summary>
	static public implicit operator global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS(CS b)
	{
		// Without this check the field reads below would throw NullReferenceException on a null
		// source, so null converts to null in both directions.
		if (b == null)
		{
				return null;
		}
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS a = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
		a.__DN = b.__DN;
		a.__V = b.__V;
		return a;
	}
	
	/// <summary>
	/// Reverse conversion from the Kith CS into this namespace's CS, built the same way; together
	/// the two operators allow a round trip that keeps V and DN.
	/// </summary>
	static public implicit operator CS(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS b)
	{
		if (b == null)
		{
				return null;
		}
		CS a = new CS();
		a.__DN = b.__DN;
		a.__V = b.__V;
		return a;
	}
#endregion Implicit operator
	#region properties
	[System.Xml.Serialization.XmlIgnore()]
	public string V {
		get
		{
			return __V;
		}
		set
		{
			__V = value;
		}
	}
	[System.Xml.Serialization.XmlIgnore()]
	public string DN {
		get
		{
			return __DN;
		}
		set
		{
			__DN = value;
		}
	}
	#endregion properties
}
#endregion generated2
#region generated3
/// <summary>
/// Coded value with a coding system: V is the code, S the code system, DN the display text and OT
/// the original text, all written as XML attributes.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(TypeName = "CV")]
[Serializable()]
[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
public class CV
{
	#region fields 
	/// <summary>
	/// V and S are both xs:token attributes without namespace, like CS.V.
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="V", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="token")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __V;
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="S", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="token")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __S;
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DN", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __DN;
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="OT", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public string __OT;
#endregion fields
#region Implicit operator
	/// <summary>
	/// Converts to the Kith CV by creating a new object and assigning all four fields DN, OT, S and
	/// V; null converts to null.
	/// </summary>
	static public implicit operator global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV(CV b)
	{
		if (b == null)
		{
				return null;
		}
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV a = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
		a.__DN = b.__DN;
		a.__OT = b.__OT;
		a.__S = b.__S;
		a.__V = b.__V;
		return a;
	}
	
	/// <summary>
	/// Reverse of the operator above; both directions carry the same four fields, so a value
	/// survives a round trip between the two CV types unchanged.
	/// </summary>
	static public implicit operator CV(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV b)
	{
		if (b == null)
		{
				return null;
		}
		CV a = new CV();
		a.__DN = b.__DN;
		a.__OT = b.__OT;
		a.__S = b.__S;
		a.__V = b.__V;
		return a;
	}
#endregion Implicit operator
	#region properties
	[System.Xml.Serialization.XmlIgnore()]
	public string V {
		get
		{
			return __V;
		}
		set
		{
			__V = value;
		}
	}
	[System.Xml.Serialization.XmlIgnore()]
	public string S {
		get
		{
			return __S;
		}
		set
		{
			__S = value;
		}
	}
	[System.Xml.Serialization.XmlIgnore()]
	public string DN {
		get
		{
			return __DN;
		}
		set
		{
			__DN = value;
		}
	}
	[System.Xml.Serialization.XmlIgnore()]
	public string OT {
		get
		{
			return __OT;
		}
		set
		{
			__OT = value;
		}
	}
	#endregion properties
}
#endregion generated3
#region generated4
/// <summary>
/// Typed list of CV built on ArrayList: the typed Add, Insert, Remove and indexer sit next to the
/// inherited object-based members, which stay callable.
/// </summary>
[Serializable()]
[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
public class CVCollection : System.Collections.ArrayList
{
	/// <summary>
	/// Returns the same object it appended, so a caller can add and then keep filling the item in
	/// one expression.
	/// </summary>
	public CV Add(CV obj)
	{
		base.Add(obj);
		return obj;
	}
	
	/// <summary>
	/// Appends a new empty CV and returns it for the caller to fill; each call adds another
	/// element, so calling it twice gives two empty Diagnose entries.
	/// </summary>
	public CV Add()
	{
		return Add(new CV());
	}
	
	/// <summary>
	/// ArrayList.Insert throws ArgumentOutOfRangeException when index is below zero or above Count;
	/// an index equal to Count appends.
	/// </summary>
	public void Insert(int index, CV obj)
	{
		base.Insert(index, obj);
	}
	
	/// <summary>
	/// ArrayList.Remove takes out only the first match found through Equals, and does nothing when
	/// the item is not in the list.
	/// </summary>
	public void Remove(CV obj)
	{
		base.Remove(obj);
	}
	
	/// <summary>
	/// The new keyword hides ArrayList's object indexer so reads come back typed; code holding the
	/// list as ArrayList still reaches the untyped one.
	/// </summary>
	new public CV this[int index]
	{
		get
		{
			// The cast throws InvalidCastException if a non-CV object was placed in the list
			// through the inherited ArrayList.Add(object); the index is range-checked by
			// ArrayList.
			return (CV)base[index];
		}
		set
		{
			base[index] = value;
		}
	}
}
#endregion generated4
#region generated
/// <summary>
/// Typed ArrayList for Takst items with the same Add, Insert, Remove and indexer rules as
/// CVCollection.
/// </summary>
[Serializable()]
[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
public class TakstCollection : System.Collections.ArrayList
{
	public Takst Add(Takst obj)
	{
		base.Add(obj);
		return obj;
	}
	
	public Takst Add()
	{
		return Add(new Takst());
	}
	
	public void Insert(int index, Takst obj)
	{
		base.Insert(index, obj);
	}
	
	public void Remove(Takst obj)
	{
		base.Remove(obj);
	}
	
	new public Takst this[int index]
	{
		get
		{
			return (Takst)base[index];
		}
		set
		{
			base[index] = value;
		}
	}
}
#endregion generated
#region generated2
/// <summary>
/// Typed ArrayList for the bills under BehandlerKrav; Add() appends a new Enkeltregning whose
/// DatoTid already holds the time of creation.
/// </summary>
[Serializable()]
[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
public class EnkeltregningCollection : System.Collections.ArrayList
{
	public Enkeltregning Add(Enkeltregning obj)
	{
		base.Add(obj);
		return obj;
	}
	
	public Enkeltregning Add()
	{
		return Add(new Enkeltregning());
	}
	
	public void Insert(int index, Enkeltregning obj)
	{
		base.Insert(index, obj);
	}
	
	public void Remove(Enkeltregning obj)
	{
		base.Remove(obj);
	}
	
	new public Enkeltregning this[int index]
	{
		get
		{
			return (Enkeltregning)base[index];
		}
		set
		{
			base[index] = value;
		}
	}
}
#endregion generated2
#region generated3
/// <summary>
/// Typed ArrayList for CS items, used by Behandling for its Tann list; same member rules as
/// CVCollection.
/// </summary>
[Serializable()]
[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
public class CSCollection : System.Collections.ArrayList
{
	public CS Add(CS obj)
	{
		base.Add(obj);
		return obj;
	}
	
	public CS Add()
	{
		return Add(new CS());
	}
	
	public void Insert(int index, CS obj)
	{
		base.Insert(index, obj);
	}
	
	public void Remove(CS obj)
	{
		base.Remove(obj);
	}
	
	new public CS this[int index]
	{
		get
		{
			return (CS)base[index];
		}
		set
		{
			base[index] = value;
		}
	}
}
#endregion generated3

#region generated4
/// <summary>
/// Identifier pair: the Id text plus a CV saying which kind of identifier it is. Both are written
/// as child elements.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Ident")]
[Serializable()]
[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
public class Ident
{
	#region fields 
	[global::System.Xml.Serialization.XmlElementAttribute(Type = typeof(string), ElementName="Id", IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __Id;
	[global::System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName="TypeId",IsNullable=false, Form=global::System.Xml.Schema.XmlSchemaForm.Qualified) ]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public CV __TypeId;
	#endregion fields
	#region properties
	[System.Xml.Serialization.XmlIgnore()]
	public string Id {
		get
		{
			return __Id;
		}
		set
		{
			__Id = value;
		}
	}
	
	/// <summary>
	/// The getter creates an empty CV on first read, so merely reading TypeId makes __TypeId
	/// non-null, and an empty TypeId element is then written on serialization.
	/// </summary>
	[System.Xml.Serialization.XmlIgnore()]
	public CV TypeId {
		get
		{
			// Lazy creation lets callers write ident.TypeId.V directly without a null check; to
			// leave TypeId out of the XML, set it to null after any read.
			if (__TypeId == null)
			{
				__TypeId = new CV();
			}
			return __TypeId;
		}
		set
		{
			__TypeId = value;
		}
	}

	#endregion properties
}
#endregion generated4

#region generated3
/// <summary>
/// Amount with a unit: V is a double and U a token, both written as attributes.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(TypeName = "MO")]
[Serializable()]
[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
public class MO
{
	#region fields  
	/// <summary>
	/// Example: with __V = 125.5 and __VSpecified true the element gets V="125.5"; with the flag
	/// false the V attribute is left off even when __V is nonzero.
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="V", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="double")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public double __V;
	/// <summary>
	/// Paired with __V by the Specified suffix; there is no V property, so callers set __V and this
	/// flag directly.
	/// </summary>
	[System.Xml.Serialization.XmlIgnore()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public bool __VSpecified;
	/// <summary>
	/// U has a property wrapper but V does not; only U can be set through a property.
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="U", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="token")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public string __U;
	#endregion fields
	#region properties
	[System.Xml.Serialization.XmlIgnore()]
	public string U {
		get
		{
			return __U;
		}
		set
		{
			__U = value;
		}
	}
	#endregion properties
}
#endregion generated3
#region generated
	/// <summary>
	/// Summary for the whole claim: the number of bills and the total claimed.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "Krav", IsNullable = false)]
	[Serializable()]
	public class Krav
	{
		#region fields
		/// <summary>
		/// Not computed from the Enkeltregning list by any code here; the caller sets it and sets
		/// __AntallRegningerSpecified to true, or the count is not written.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(int), ElementName = "AntallRegninger", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "int")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public int __AntallRegninger;
		/// <summary>
		/// When false, AntallRegninger is omitted, so a claim whose count is 0 with the flag unset
		/// has no count element at all.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnore()]
		public bool __AntallRegningerSpecified;
		/// <summary>
		/// The total as an MO; its V attribute again depends on that MO's own __VSpecified flag.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(MO), ElementName = "SumKravSamlet", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public MO __SumKravSamlet;
		#endregion fields

	}
		#endregion generated
		#region generated2
	/// <summary>
	/// A single bill: identifying fields, the paid patient share, a credit flag, the time of issue,
	/// a note, the patient and one treatment.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "Enkeltregning", IsNullable = false)]
	[Serializable()]
	public class Enkeltregning
	{
		#region fields
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(string), ElementName = "Guid", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Guid;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(BetaltEgenandel), ElementName = "BetaltEgenandel", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public BetaltEgenandel __BetaltEgenandel;
		/// <summary>
		/// Written as xs:boolean text only when __KrediteringSpecified is true; otherwise the
		/// element is absent and the bool keeps its default of false.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(bool), ElementName = "Kreditering", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __Kreditering;
		/// <summary>
		/// Set to true by XmlSerializer when Kreditering was present in the input, which tells an
		/// explicit false apart from a missing element.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __KrediteringSpecified;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(string), ElementName = "RegningNr", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __RegningNr;
		/// <summary>
		/// DataType dateTime keeps the full date and time, unlike the date-only fields in
		/// Behandling and Patient.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(System.DateTime), ElementName = "DatoTid", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "dateTime")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __DatoTid;
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __DatoTidSpecified;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(string), ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Merknad;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(Patient), ElementName = "Patient", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Patient __Patient;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(Behandling), ElementName = "Behandling", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Behandling __Behandling;
		#endregion fields
		#region constructor
		/// <summary>
		/// DatoTid starts at the creation time, but __DatoTidSpecified starts false, so the time is
		/// only written once the caller sets that flag.
		/// </summary>
		public Enkeltregning()
		{
			__DatoTid = System.DateTime.Now;
		}
		#endregion constructor
	}
		#endregion generated2
		#region generated3
	/// <summary>
	/// Patient on a bill: name parts, coded sex and nationality, an Ident, birth date, a coded
	/// employment value, an EEA block and a phone number.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "Patient", IsNullable = false)]
	[Serializable()]
	public class Patient
	{
		#region fields
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(string), ElementName = "FamilyName", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __FamilyName;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(string), ElementName = "MiddleName", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __MiddleName;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(string), ElementName = "GivenName", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __GivenName;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName = "Sex", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __Sex;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName = "Nationality", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __Nationality;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(Ident), ElementName = "Ident", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Ident __Ident;
		/// <summary>
		/// Written as a date without time, and only when __DateOfBirthSpecified is true.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(System.DateTime), ElementName = "DateOfBirth", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __DateOfBirth;
		/// <summary>
		/// Set by XmlSerializer on reading when DateOfBirth was present; without it the field holds
		/// the constructor's creation time, not a birth date.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnore()]
		public bool __DateOfBirthSpecified;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName = "ArbeidstagerNorge", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __ArbeidstagerNorge;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(EEA), ElementName = "EEA", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public EEA __EEA;
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(string), ElementName = "Phone", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Phone;
		#endregion fields
		#region constructor
		/// <summary>
		/// The birth date starts at the creation time as a placeholder; any code reading
		/// __DateOfBirth should check __DateOfBirthSpecified first.
		/// </summary>
		public Patient()
		{
			__DateOfBirth = System.DateTime.Now;
		}
		#endregion constructor
	}
		#endregion generated3
		#region generated4
/// <summary>
/// Amounts for one treatment: the patient share of the fee and the refund, each an MO element whose
/// V needs its own Specified flag.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(TypeName = "SumKrav")]
[Serializable()]
	public class SumKrav
	{
		#region fields
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(MO), ElementName = "EgenandelHonorar", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public MO __EgenandelHonorar;
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(MO), ElementName = "Refusjon", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public MO __Refusjon;
		#endregion fields
	}
		#endregion generated4
} //Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.BehandlerKrav.XmlClasses
