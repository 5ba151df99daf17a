/*
 * Carries one InnholdMaaldokument element and a list of Journaltekst elements in the epj2 journal
 * note namespace, held in public fields that XmlSerializer reads and writes. Journal text follows
 * the same pattern as in InfoFraSykepleier: an ArrayList property that reads the raw field and
 * writes through CollectionHelper.Copy, plus JournalTekstEnum backed by the cached
 * _journaltekstEnum. InnholdMaaldokument is created on first read, so reading it always yields an
 * object, while the journal text list may be null.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

    /// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute("InfoMaalForventetRes", IsNullable=false)]
	[System.Serializable()]
    public class InfoMaalForventetRes
        : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.IJournaltekstCollectionParent {

        /// <summary>
        /// Cached enumerator state for JournalTekstEnum.
        /// </summary>
        private System.Collections.IEnumerator _journaltekstEnum;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(InnholdMaaldokument), ElementName="InnholdMaaldokument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InnholdMaaldokument __InnholdMaaldokument;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst), ElementName="Journaltekst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.JournaltekstCollection __JournaltekstCollection;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator JournalTekstEnum {
            // Reads through the JournaltekstCollection property, which returns the raw field, so
            // the helper and the cached _journaltekstEnum see exactly what is stored.
            get {
                // The collection may be null; it is passed to the helper unchanged.
                return global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.JournaltekstCollection, ref _journaltekstEnum);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.ArrayList JournaltekstCollection {
            get {
                // Null when no journal text is present.
                return this.__JournaltekstCollection;
            }
            // The caller's list is handed to Copy together with the field by reference, so Copy
            // decides whether the field is replaced or refilled.
            set {
                // Fills the typed collection by CollectionHelper.Copy.
                global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.JournaltekstCollection>(value, ref this.__JournaltekstCollection);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InnholdMaaldokument InnholdMaaldokument {
            get {
				// Reading creates an empty InnholdMaaldokument, which is then serialized.
				if (this.__InnholdMaaldokument == null) {
					// The null check keeps an existing value, so content read from XML is returned
					// rather than replaced.
					this.__InnholdMaaldokument = new InnholdMaaldokument();
				}
                // Later reads return this same instance until the setter assigns another.
                return this.__InnholdMaaldokument;
            }
            // Null clears the field, but the next read of the property creates an empty
            // InnholdMaaldokument again.
            set {
                this.__InnholdMaaldokument = value;
            }
        }
    }
}
