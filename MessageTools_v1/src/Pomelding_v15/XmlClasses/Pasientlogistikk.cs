using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	
	/// <summary>
	/// The public __ fields are written in declaration order, so the order of the shared parts and
	/// the five notice fields below decides the element sequence. These notice fields are reachable
	/// only through their __ fields. This class has no property wrappers for them.
	/// </summary>
	[System.Serializable]
	[XmlRoot(ElementName="Pasientlogistikk"
		,IsNullable=false)]
	public class Pasientlogistikk : PomeldingBase, IParorendeForesattCollectionParent, IKontaktpersonHelsepersonellCollectionParent, IAnsvarForRapportCollectionParent, ISendtDokumentCollectionParent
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
		/// Gets/sets the inner field __OrienteringOmDod
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(OrienteringOmDod)
			,ElementName="OrienteringOmDod"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public OrienteringOmDod __OrienteringOmDod = null;
		/// <summary>
		/// Gets/sets the inner field __MeldingOmUtskrevetPasient
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(MeldingOmUtskrevetPasient)
			,ElementName="MeldingOmUtskrevetPasient"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public MeldingOmUtskrevetPasient __MeldingOmUtskrevetPasient = null;
		/// <summary>
		/// Gets/sets the inner field __MeldingUtskrivningsklarPasient
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(MeldingUtskrivningsklarPasient)
			,ElementName="MeldingUtskrivningsklarPasient"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public MeldingUtskrivningsklarPasient __MeldingUtskrivningsklarPasient = null;
		/// <summary>
		/// Gets/sets the inner field __AvmeldingUtskrivningsklarPasient
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(AvmeldingUtskrivningsklarPasient)
			,ElementName="AvmeldingUtskrivningsklarPasient"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public AvmeldingUtskrivningsklarPasient __AvmeldingUtskrivningsklarPasient = null;
		/// <summary>
		/// Gets/sets the inner field __MeldingInnlagtPasient
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(typeof(MeldingInnlagtPasient)
			,ElementName="MeldingInnlagtPasient"
			,IsNullable=false
			,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public MeldingInnlagtPasient __MeldingInnlagtPasient = null;
		/// <summary>
		/// Same ArrayList-facing overrides as in the other message classes. Reads return the typed
		/// backing field, and writes are routed through CollectionHelper.Copy.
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
		/// A direct assignment. Null means the InformasjonOmForsendelsen element is omitted rather
		/// than written as nil, because IsNullable=false.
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
		/// <summary>
		/// The private enumerator cache is excluded from the XML. It is passed by ref so
		/// CollectionHelper can keep or replace it between reads of TilknyttetEnhetEnum.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		private System.Collections.IEnumerator _tilknyttetEnhetEnum = null; 
		/// <summary>
		/// Gets the enumerator to the collection TilknyttetEnhetCollection instead. This for convenience.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public override System.Collections.IEnumerator TilknyttetEnhetEnum
		{
			// Enumerates the current TilknyttetEnhetCollection, so an enumerator fetched before
			// the setter runs may refer to the old collection.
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
			// CollectionHelper fills the backing field through ref, and only that field is
			// serialized.
			set {Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy(value, ref this.__TilknyttetEnhetCollection);}
		}

		/// <summary>
		/// Required by XmlSerializer. Every part, including all five notice fields, starts as null
		/// and is omitted until it is set.
		/// </summary>
		public Pasientlogistikk()
		{
		}
	}
}
