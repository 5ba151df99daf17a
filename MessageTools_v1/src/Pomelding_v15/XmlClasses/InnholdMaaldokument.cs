namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Strukturert informasjon inneholdt i maaldokumentet.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute("InnholdMaaldokument", IsNullable=false)]
	public class InnholdMaaldokument : IStikkordCollectionParent
	{
		/// <summary>
		/// Resultattilstanden som forventes oppnaadd.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="MaalForventetResultat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __MaalForventetResultat;
		
        /// <summary>
        /// Grad av oppnaaelse av maalet som faktisk forventes.
        /// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="ForventetGradMaaloppnaaelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __ForventetGradMaaloppnaaelse;
		
        /// <summary>
        /// Eventuell ekstra beskrivelse av denne spesielle vurderingen og maaletilstanden som er vurdert.
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Beskrivelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Beskrivelse;
		
        /// <summary>
        /// Kategori helsepersonell som staar bak vurderingen og som er ansvarlig for maalet.
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="KategoriHelsepersonell", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __KategoriHelsepersonell;
		
        /// <summary>
        /// Tidspunktet maalet forventes oppnaadd.
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ForventesOppnaadd", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __ForventesOppnaadd;

        /// <summary>
        /// Tidspunktet maalet forventes oppnaadd.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __ForventesOppnaaddSpecified;
		
        /// <summary>
        /// Tidspunktet vurderingen starter.
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="FraDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __FraDato;

        /// <summary>
        /// Tidspunktet vurderingen starter.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __FraDatoSpecified;
		
        /// <summary>
        /// Tidspunktet vurderingen er tenkt avsluttet.
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="TilDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __TilDato;

        /// <summary>
        /// Tidspunktet vurderingen er tenkt avsluttet.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __TilDatoSpecified;
		
        /// <summary>
        /// Stikkord kan gjoeres listbare ved hjelp av eStandard.
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(string), ElementName="Stikkord", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public StikkordCollection __StikkordCollection;

        /// <summary>
        /// The inner enumerator, so that collection can be enumerated more than once
        /// </summary>.
        private System.Collections.IEnumerator _stikkordEnum;


		/// <summary>
		/// Stikkord kan gjoeres listbare ved hjelp av eStandard.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator StikkordEnum
		{
			// Stikkord is serialized as repeated string elements with no wrapper element.
			get
			{
				// Returns an enumerator cached in _stikkordEnum through CollectionHelper.
				return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__StikkordCollection, ref _stikkordEnum);
			}
            set
            {
                // Lets callers replace or reset the cached enumerator.
                _stikkordEnum = value;
            }
		}
		/// <summary>
		/// Stikkord kan gjoeres listbare ved hjelp av eStandard.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.ArrayList StikkordCollection
		{
			get
			{
				// May be null; unlike the CV and CS properties, no lazy creation happens here.
				return __StikkordCollection;
			}
			
			set
			{
                // Copies the values into a StikkordCollection rather than storing the given
                // ArrayList.
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<StikkordCollection>(value, ref __StikkordCollection);
			}
		}

		/// <summary>
		/// Resultattilstanden som forventes oppnaadd.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV MaalForventetResultat
		{
			get
			{
				// Reading creates an empty CV that is serialized afterwards.
				if( __MaalForventetResultat == null )
				{
					__MaalForventetResultat = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
				}
				return __MaalForventetResultat;
			}
			
			set
			{
				__MaalForventetResultat = value;
			}
		}
		
        /// <summary>
        /// Grad av oppnaaelse av maalet som faktisk forventes.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV ForventetGradMaaloppnaaelse
		{
			get
			{
				if( __ForventetGradMaaloppnaaelse == null )
				{
					__ForventetGradMaaloppnaaelse = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
				}
				return __ForventetGradMaaloppnaaelse;
			}
			
			set
			{
				__ForventetGradMaaloppnaaelse = value;
			}
		}
		
        /// <summary>
        /// Eventuell ekstra beskrivelse av denne spesielle vurderingen og maaletilstanden som er vurdert.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public string Beskrivelse
		{
			get
			{
				return __Beskrivelse;
			}
			
			set
			{
				__Beskrivelse = value;
			}
		}
		
        /// <summary>
        /// Kategori helsepersonell som staar bak vurderingen og som er ansvarlig for maalet.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS KategoriHelsepersonell
		{
			get
			{
				if( __KategoriHelsepersonell == null )
				{
					// Reading creates an empty CS that is then serialized.
					__KategoriHelsepersonell = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				}
				return __KategoriHelsepersonell;
			}
			
			set
			{
				__KategoriHelsepersonell = value;
			}
		}
		
        /// <summary>
        /// Tidspunktet maalet forventes oppnaadd.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime ForventesOppnaadd
		{
			get
			{
				return __ForventesOppnaadd;
			}
			set
			{				
				// Sets the Specified flag; without it XmlSerializer omits ForventesOppnaadd.
				__ForventesOppnaadd = value;
				__ForventesOppnaaddSpecified = true;
			}
		}
		
        /// <summary>
        /// Tidspunktet maalet forventes oppnaadd.
        /// </summary>
		/// <summary>Gets or sets the value as UTC time.</summary> 
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime ForventesOppnaaddUtc
		{
			get
			{
				// Only a round trip through the Utc setter and getter yields the same instant; the
				// XML keeps only the date part.
				return __ForventesOppnaadd.ToUniversalTime();
			}
			set
			{
				// The value is stored as local time, and the serialized date may differ from the
				// UTC date near midnight.
				__ForventesOppnaadd = value.ToLocalTime();
				__ForventesOppnaaddSpecified = true;
			}
		}
		
        /// <summary>
        /// Tidspunktet vurderingen starter.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime FraDato
		{
			get
			{
				return __FraDato;
			}
			set
			{				
				__FraDato = value;
				__FraDatoSpecified = true;
			}
		}
		
        /// <summary>
        /// Tidspunktet vurderingen starter.
        /// </summary>
		/// <summary>Gets or sets the value as UTC time.</summary> 
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime FraDatoUtc
		{
			get
			{
				return __FraDato.ToUniversalTime();
			}
			set
			{
				// Same local-time storage as the other dates; for example, a UTC time of 23:30 can
				// serialize as the next day in a zone east of UTC.
				__FraDato = value.ToLocalTime();
				__FraDatoSpecified = true;
			}
		}
		
        /// <summary>
        /// Tidspunktet vurderingen er tenkt avsluttet.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime TilDato
		{
			get
			{
				return __TilDato;
			}
			set
			{				
				__TilDato = value;
				__TilDatoSpecified = true;
			}
		}
		
        /// <summary>
        /// Tidspunktet vurderingen er tenkt avsluttet.
        /// </summary>
		/// <summary>Gets or sets the value as UTC time.</summary> 
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime TilDatoUtc
		{
			get
			{
				return __TilDato.ToUniversalTime();
			}
			set
			{
				__TilDato = value.ToLocalTime();
				__TilDatoSpecified = true;
			}
		}



		/// <summary>
		/// All three dates default to the current time but stay unserialized until their setters
		/// mark them Specified.
		/// </summary>
		public InnholdMaaldokument()
		{
			__ForventesOppnaadd = System.DateTime.Now; 
			__FraDato = System.DateTime.Now; 
			__TilDato = System.DateTime.Now; 
		}
	}
}
