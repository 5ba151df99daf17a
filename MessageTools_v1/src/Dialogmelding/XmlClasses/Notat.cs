/*
 * Holds one note for XML serialization: the public __ fields map to the qualified elements
 * TemaKodet, Tema, TekstNotatInnhold, Merknad, DokIdNotat and DatoNotat, plus an optional
 * Foresporsel child and repeated RollerRelatertNotat entries. Only the role collection and the
 * date have wrapper properties, so the other fields are read and written directly. The date is
 * written only while __DatoNotatSpecified is true; the DatoNotat setter raises that flag, and no
 * member here sets it back to false.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRoot(ElementName="Notat", IsNullable=false)]
	public class Notat : IRollerRelatertNotatCollectionParent {

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(CV), ElementName="TemaKodet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public CV __TemaKodet;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="Tema", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __Tema;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="TekstNotatInnhold", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string __TekstNotatInnhold;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __Merknad;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="DokIdNotat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		public string __DokIdNotat;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="DatoNotat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
		public System.DateTime __DatoNotat;

        /// <summary>
        /// XmlSerializer matches this flag to __DatoNotat by name: while it is false, the DatoNotat
        /// element is omitted, and reading a document that has one sets the flag to true.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __DatoNotatSpecified;

        /// <summary>
        /// A single optional child; when it is null, no Foresporsel element is written.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(Foresporsel), ElementName="Foresporsel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Foresporsel __Foresporsel;

        /// <summary>
        /// Each entry is written as its own RollerRelatertNotat element directly inside Notat, with
        /// no wrapper element.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(RollerRelatertNotat), ElementName="RollerRelatertNotat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public RollerRelatertNotatCollection __RollerRelatertNotatCollection;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public RollerRelatertNotatCollection RollerRelatertNotatCollection
		{
			get
			{
				return __RollerRelatertNotatCollection;
			}
			set
			{
				__RollerRelatertNotatCollection = value;
				// Drops the cached cursor so the next read walks the new collection; writing the
				// field directly skips this reset.
				_rollerRelatertNotatEnumerator = null;
			}
		}

        /// <summary>
        /// Created on first read and then reused, so callers share one cursor; replacing the
        /// collection starts a new one.
        /// </summary>
        private System.Collections.IEnumerator _rollerRelatertNotatEnumerator;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Collections.IEnumerator RollerRelatertNotatEnumerator
		{
			get
			{
				// Null when no collection is set; otherwise one cursor is handed out until the
				// collection is replaced, and adding entries after it was created makes its
				// MoveNext throw.
				if (__RollerRelatertNotatCollection == null)
				{
					return null;
				}
				else if (_rollerRelatertNotatEnumerator == null)
				{
					_rollerRelatertNotatEnumerator = __RollerRelatertNotatCollection.GetEnumerator();
				}
				return _rollerRelatertNotatEnumerator;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime DatoNotat
		{
			// Unlike the setter, the getter ignores the flag and returns the stored value, which
			// is the construction time if the date was never set.
			get
			{
				return __DatoNotat;
			}
			set
			{
				__DatoNotat = value;
				// Any assignment, even of the default DateTime, marks the date for output; to omit
				// it again, __DatoNotatSpecified must be set to false directly.
				__DatoNotatSpecified = true;
				
			}
		}

        public Notat()
        {
            // Gives the date a defined value without raising the flag, so a new note writes no
            // DatoNotat element until the setter runs.
            __DatoNotat = System.DateTime.Now;
        }
    }
}
