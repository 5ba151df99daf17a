/*
 * MeldingFravar is the XML shape of an absence message built on PomeldingBase. XmlSerializer
 * writes its seven public double-underscore fields as qualified elements in declaration order. The
 * XmlIgnore overrides give base-class code access to six of them. Collection overrides return the
 * typed field as an ArrayList and pass assignments to CollectionHelper.Copy with the field by ref,
 * while single-value overrides assign directly.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Collections;
using System.ComponentModel;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	[XmlRoot(ElementName="MeldingFravar", IsNullable=false)]
	[Serializable()]
	public class MeldingFravar : PomeldingBase 
	{
		[XmlElement("InformasjonOmForsendelsen", typeof(InformasjonOmForsendelsen), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public InformasjonOmForsendelsen __InformasjonOmForsendelsen;

		[XmlElement("TilleggsopplysningPasient", typeof(TilleggsopplysningPasient), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public TilleggsopplysningPasient __TilleggsopplysningPasient;

		[XmlElement("ParorendeForesatt", typeof(ParorendeForesatt), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public ParorendeForesattCollection __ParorendeForesattCollection;

		[XmlElement("KontaktpersonHelsepersonell", typeof(KontaktpersonHelsepersonell), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;

		[XmlElement("AnsvarForRapport", typeof(AnsvarForRapport), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public AnsvarForRapportCollection __AnsvarForRapportCollection;

		[XmlElement("SendtDokument", typeof(SendtDokument), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public SendtDokumentCollection __SendtDokumentCollection;

		/// <summary>
		/// Fraversassistent is the only field without a property, so it is set and read solely
		/// through this public field and is invisible to code holding a PomeldingBase.
		/// </summary>
		[XmlElement("Fraversassistent", typeof(Fraversassistent), IsNullable=false , Form=XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public Fraversassistent __Fraversassistent;

		
		/// <summary>
		/// XmlIgnore keeps this property from writing ParorendeForesatt a second time beside the
		/// field. Writes go to CollectionHelper.Copy rather than replacing the field reference
		/// directly.
		/// </summary>
		[XmlIgnore()]	
		public override ArrayList ParorendeForesattCollection 
		{
			get{return __ParorendeForesattCollection;}
			set{CollectionHelper.Copy(value, ref __ParorendeForesattCollection);}
		}
		
		[XmlIgnore()]	
		public override ArrayList KontaktpersonHelsepersonellCollection 
		{
			get{return __KontaktpersonHelsepersonellCollection;}
			set{CollectionHelper.Copy(value, ref __KontaktpersonHelsepersonellCollection);}
		}
		
		[XmlIgnore()]	
		public override ArrayList AnsvarForRapportCollection 
		{
			get{return __AnsvarForRapportCollection;}
			set{CollectionHelper.Copy(value, ref __AnsvarForRapportCollection);}
		}
		
		/// <summary>
		/// The overridden name is SendDokumentCollection, but it stores into
		/// __SendtDokumentCollection, which produces SendtDokument elements.
		/// </summary>
		[XmlIgnore()]	
		public override ArrayList SendDokumentCollection 
		{
			get{return __SendtDokumentCollection;}
			set{CollectionHelper.Copy(value, ref __SendtDokumentCollection);}
		}
		
		/// <summary>
		/// A null assignment leaves the field null, and because IsNullable=false the element is
		/// then omitted on serialization.
		/// </summary>
		[XmlIgnore()]	
		public override InformasjonOmForsendelsen InformasjonOmForsendelsen 
		{
			get{return __InformasjonOmForsendelsen;}
			set{__InformasjonOmForsendelsen = value;}
		}
		
		[XmlIgnore()]	
		public override TilleggsopplysningPasient TilleggsopplysningPasient 
		{
			get{return __TilleggsopplysningPasient;}
			set{__TilleggsopplysningPasient = value;}
		}
		
	}
}
