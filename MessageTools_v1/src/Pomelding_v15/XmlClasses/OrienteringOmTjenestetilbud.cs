using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// XmlSerializer writes public fields in declaration order, so the order of the __ fields below
	/// fixes the element order in the output. Reordering them can break validation against the
	/// schema. The properties are XmlIgnore and only wrap the fields.
	/// </summary>
	[System.Serializable]
	[XmlRoot(ElementName="OrienteringOmTjenestetilbud"
		,IsNullable=false)]
	public class OrienteringOmTjenestetilbud : PomeldingBase, IEksisterendeTjenesteCollectionParent, IAssistertKommunikasjonCollectionParent
	{		
		/// <summary>
		/// Gets/sets the inner field __InformasjonOmForsendelsen
		/// </summary>
		/// <remarks>
		/// Use the PO property InformasjonOmForsendelsen instead. This is visible only to allow serialization.
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(InformasjonOmForsendelsen)
			,ElementName="InformasjonOmForsendelsen"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified
			,Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		
		 public InformasjonOmForsendelsen __InformasjonOmForsendelsen = null;
		/// <summary>
		/// Gets/sets the inner field __TilleggsopplysningPasient
		/// </summary>
		/// <remarks>
		/// Use the PO property TilleggsopplysningPasient instead. This is visible only to allow serialization.
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(TilleggsopplysningPasient)
			,ElementName="TilleggsopplysningPasient"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified
			,Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public TilleggsopplysningPasient __TilleggsopplysningPasient = null;
		/// <summary>
		/// Gets/sets the inner field __ParorendeForesattCollection
		/// </summary>
		/// <remarks>
		/// Use the PO property ParorendeForesattCollection instead. This is visible only to allow serialization.
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(ParorendeForesatt)
			,ElementName="ParorendeForesatt"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified
			,Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		
		 public ParorendeForesattCollection __ParorendeForesattCollection = null;
		/// <summary>
		/// Gets/sets the inner field __TilknyttetEnhetCollection
		/// </summary>
		/// <remarks>
		/// Use the PO property TilknyttetEnhetCollection instead. This is visible only to allow serialization.
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(TilknyttetEnhet)
			,ElementName="TilknyttetEnhet"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified
			,Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		
		 public TilknyttetEnhetCollection __TilknyttetEnhetCollection = null;
		/// <summary>
		/// Gets/sets the inner field __KontaktpersonHelsepersonellCollection
		/// </summary>
		/// <remarks>
		/// Use the PO property KontaktpersonHelsepersonellCollection instead. This is visible only to allow serialization.
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(KontaktpersonHelsepersonell)
			,ElementName="KontaktpersonHelsepersonell"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified
			,Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection = null;
		/// <summary>
		/// Gets/sets the inner field __AnsvarForRapportCollection
		/// </summary>
		/// <remarks>
		/// Use the PO property AnsvarForRapportCollection instead. This is visible only to allow serialization.
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(AnsvarForRapport)
			,ElementName="AnsvarForRapport"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified
			,Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public AnsvarForRapportCollection __AnsvarForRapportCollection = null;
		/// <summary>
		/// Gets/sets the inner field __SendtDokumentCollection
		/// </summary>
		/// <remarks>
		/// Use the PO property SendDokumentCollection instead. This is visible only to allow serialization.
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(SendtDokument)
			,ElementName="SendtDokument"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified
			,Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public SendtDokumentCollection __SendtDokumentCollection = null;
		

		/// <summary>
		/// Gets/sets the inner field __EksisterendeTjenesteCollection
		/// </summary>
		/// <remarks>
		/// Use the PO property EksisterendeTjenesteCollection instead. This is visible only to allow serialization.
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(EksisterendeTjeneste)
			,ElementName="EksisterendeTjeneste"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified
			,Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public EksisterendeTjenesteCollection __EksisterendeTjenesteCollection = null;
		/// <summary>
		/// The cached enumerator lives in this instance and is passed by ref, so CollectionHelper
		/// can reuse or replace it across calls; XmlIgnore keeps it out of the message XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		private System.Collections.IEnumerator _eksisterendeTjenesteEnum = null; 
		/// <summary>
		/// Gets the enumerator to the collection EksisterendeTjenesteCollection instead. This for convenience.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator EksisterendeTjenesteCollectionEnum
		{
			// Enumerates whatever the public property currently returns, so assigning a new
			// collection through the setter changes what later enumerations see.
			get{return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.EksisterendeTjenesteCollection , ref _eksisterendeTjenesteEnum);}
		}
		/// <summary>
		/// Gets/sets the PO property EksisterendeTjenesteCollection.
		/// </summary>
		/// <remarks>
		/// The inner field is __EksisterendeTjenesteCollection.
		/// </remarks>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.ArrayList EksisterendeTjenesteCollection
		{
			// Returns the typed backing field itself as an ArrayList. Changes made through this
			// reference land in the serialized collection, and the result is null until something
			// is assigned.
			get { return this.__EksisterendeTjenesteCollection; }
			// The setter never assigns the field directly. CollectionHelper.Copy receives the
			// backing field by ref and decides what ends up there, so any plain ArrayList passed
			// in is routed into the typed collection that XmlSerializer writes.
			set {Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__EksisterendeTjenesteCollection);}
		}
		
		/// <summary>
		/// Overrides from PomeldingBase expose each typed field as an ArrayList so callers can
		/// handle every message type alike. The backing field is still what gets serialized.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public override System.Collections.ArrayList ParorendeForesattCollection
		{
			get { return this.__ParorendeForesattCollection; }
			set {Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__ParorendeForesattCollection);}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public override System.Collections.ArrayList KontaktpersonHelsepersonellCollection
		{
			get { return this.__KontaktpersonHelsepersonellCollection; }
			set {Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__KontaktpersonHelsepersonellCollection);}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public override System.Collections.ArrayList AnsvarForRapportCollection
		{
			get { return this.__AnsvarForRapportCollection; }
			set {Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__AnsvarForRapportCollection);}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public override System.Collections.ArrayList SendDokumentCollection
		{
			get { return this.__SendtDokumentCollection; }
			set {Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__SendtDokumentCollection);}
		}
		
		
		/// <summary>
		/// A plain assignment, because a single element needs no conversion. Setting it to null
		/// leaves the element out, since the field is IsNullable=false.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public override InformasjonOmForsendelsen InformasjonOmForsendelsen
		{
			get{ return this.__InformasjonOmForsendelsen; }
			set{ this.__InformasjonOmForsendelsen = value;}
		}
		[System.Xml.Serialization.XmlIgnore()]
		public override TilleggsopplysningPasient TilleggsopplysningPasient
		{
			get{ return this.__TilleggsopplysningPasient; }
			set{ this.__TilleggsopplysningPasient = value;}
		}
		[System.Xml.Serialization.XmlIgnore()]
		private System.Collections.IEnumerator _assistertKommunikasjonEnum = null; 
		/// <summary>
		/// Gets the enumerator to the collection AssistertKommunikasjonCollection instead. This for convenience.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator AssistertKommunikasjonCollectionEnum
		{
			// Same caching scheme as the other enumerators, with its own private field so the two
			// collections never share an enumerator.
			get{return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.AssistertKommunikasjonCollection , ref _assistertKommunikasjonEnum);}
		}
		/// <summary>
		/// Gets/sets the PO property AssistertKommunikasjonCollection.
		/// </summary>
		/// <remarks>
		/// The inner field is __AssistertKommunikasjonCollection.
		/// </remarks>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.ArrayList AssistertKommunikasjonCollection
		{
			get { return this.__AssistertKommunikasjonCollection; }
			// Goes through CollectionHelper.Copy like the other collection setters, so the field
			// is only ever filled by the helper.
			set {Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__AssistertKommunikasjonCollection);}
		}
		

		/// <summary>
		/// Gets/sets the inner field __AssistertKommunikasjonCollection
		/// </summary>
		/// <remarks>
		/// Use the PO property AssistertKommunikasjonCollection instead. This is visible only to allow serialization.
		/// </remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(AssistertKommunikasjon)
			,ElementName="AssistertKommunikasjon"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified
			,Namespace="http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
		public AssistertKommunikasjonCollection __AssistertKommunikasjonCollection = null;
		/// <summary>
		/// Kept apart from _eksisterendeTjenesteEnum and _assistertKommunikasjonEnum. Each
		/// collection must keep its own cached enumerator.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		private System.Collections.IEnumerator _tilknyttetEnhetEnum = null; 
		/// <summary>
		/// Gets the enumerator to the collection TilknyttetEnhetCollection instead. This for convenience.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public override System.Collections.IEnumerator TilknyttetEnhetEnum
		{
			get{return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.TilknyttetEnhetCollection , ref _tilknyttetEnhetEnum);}
		}
		/// <summary>
		/// Gets/sets the PO property TilknyttetEnhetCollection.
		/// </summary>
		/// <remarks>
		/// The inner field is __TilknyttetEnhetCollection.
		/// </remarks>
		[System.Xml.Serialization.XmlIgnore()]
		public override TilknyttetEnhetCollection TilknyttetEnhetCollection
		{
			get { return this.__TilknyttetEnhetCollection; }
			// The typed TilknyttetEnhetCollection is passed to CollectionHelper.Copy together with
			// the backing field, unlike the ArrayList overrides above.
			set {Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__TilknyttetEnhetCollection);}
		}

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create the root on
		/// deserialization. Every member starts as null, so a fresh instance serializes with no
		/// child elements.
		/// </summary>
		public OrienteringOmTjenestetilbud()
		{
		}
	}
}
