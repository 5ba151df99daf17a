namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Holds what the assessment concerns, keywords, a period, a professional category and a
	/// collection of single assessments.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute("InnholdVurdering", IsNullable=false)]
	public class InnholdVurdering : IStikkordCollectionParent
	{
        /// <summary>
		/// The inner enumerator, so that collection can be enumerated more than once
		/// </summary>.
		private System.Collections.IEnumerator _stikkordEnum;


        /// <summary>
		/// The inner enumerator, so that collection can be enumerated more than once
		/// </summary>.
		private System.Collections.IEnumerator _enkeltvurderingEnum;


        /// <summary>
        /// Hva vurderingen gjelder.
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="VurderingenGjelder", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __VurderingenGjelder;
		
        /// <summary>
        /// Stikkord kan gjoeres listbare ved hjelp av eStandard.
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(string), ElementName="Stikkord", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public StikkordCollection __StikkordCollection;
		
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
        /// Tidspunktet vurderingen avsluttes.
        /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="TilDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __TilDato;

        /// <summary>
        /// Tidspunktet vurderingen avsluttes.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.Boolean __TilDatoSpecified;


        /// <summary>
		/// Kategori helsepersonell som staar bak vurderingen.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="KategoriHelsepersonell", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __KategoriHelsepersonell;

		/// <summary>
		/// Enkeltvurdering..
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Enkeltvurdering), ElementName="Enkeltvurdering", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public EnkeltvurderingCollection __EnkeltvurderingCollection;
		


        /// <summary>
        /// Stikkord kan gjoeres listbare ved hjelp av eStandard.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator StikkordEnum
        {
            get
            {
                // Cached in _stikkordEnum through CollectionHelper so that the collection can be
                // enumerated more than once.
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__StikkordCollection, ref _stikkordEnum);
            }
            set
            {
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
                // May return null; the collection is created only through the setter.
                return __StikkordCollection;
            }

            set
            {
                // Copies into a typed StikkordCollection instead of keeping the given list.
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<StikkordCollection>(value, ref __StikkordCollection);
            }
        }


        /// <summary>
		/// Enkeltvurdering..
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator EnkeltvurderingEnum
		{
			get
			{
                // Uses the raw field, so it does not create the collection that the
                // EnkeltvurderingCollection property creates lazily.
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__EnkeltvurderingCollection, ref _enkeltvurderingEnum);
			}
 
			set
			{
                _enkeltvurderingEnum = value;
			}
		}


		/// <summary>
        /// Hva vurderingen gjelder.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public string VurderingenGjelder
		{
			get
			{
				return __VurderingenGjelder;
			}
			
			set
			{
				__VurderingenGjelder = value;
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
				// Assigning here also sets __FraDatoSpecified, so FraDato is then written to XML.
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
				// Stored as local time; only the date part is serialized because of DataType
				// "date".
				__FraDato = value.ToLocalTime();
				__FraDatoSpecified = true;
			}
		}
		
        /// <summary>
        /// Tidspunktet vurderingen avsluttes.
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
        /// Tidspunktet vurderingen avsluttes.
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
				// A UTC time near midnight can land on another date after conversion to local
				// time.
				__TilDato = value.ToLocalTime();
				__TilDatoSpecified = true;
			}
		}

		/// <summary>
		/// Kategori helsepersonell som staar bak vurderingen.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS KategoriHelsepersonell
		{
			get
			{
				// Reading creates an empty CS that will then be serialized.
				if( __KategoriHelsepersonell == null )
				{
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
		/// Enkeltvurdering..
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public EnkeltvurderingCollection EnkeltvurderingCollection
		{
			get
			{
				// Reading creates an empty collection, so enumerating through EnkeltvurderingEnum
				// afterwards sees it as empty rather than null.
				if( __EnkeltvurderingCollection == null )
				{
					__EnkeltvurderingCollection = new EnkeltvurderingCollection();
				}
				return __EnkeltvurderingCollection;
			}
			
			set
			{
				__EnkeltvurderingCollection = value;
			}
		}



        /// <summary>
        /// The dates default to now but are omitted until set through a property that marks them
        /// Specified.
        /// </summary>
        public InnholdVurdering()
        {
            __FraDato = System.DateTime.Now;
            __TilDato = System.DateTime.Now;
        }
	}
}
