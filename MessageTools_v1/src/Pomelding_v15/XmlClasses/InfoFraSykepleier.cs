/*
 * Holds one OpplysningerRelevantOppfolging element and a list of Journaltekst elements in the epj2
 * journal note namespace, each in a public field that XmlSerializer reads and writes. The journal
 * text list is exposed as an ArrayList property whose setter goes through CollectionHelper.Copy.
 * JournalTekstEnum enumerates that list through CollectionHelper.GetEnumerator, using the cached
 * _journalTekstEnum field. The single child is created on the first read of its property, so
 * reading it is enough to make an empty element appear in the output.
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
	[System.Xml.Serialization.XmlRootAttribute("InfoFraSykepleier", IsNullable=false)]
	[System.Serializable()]
    public class InfoFraSykepleier
        : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.IJournaltekstCollectionParent {
        /// <summary>
        /// Cached enumerator state for JournalTekstEnum.
        /// </summary>
        private System.Collections.IEnumerator _journalTekstEnum;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.OpplysningerRelevantOppfolging), ElementName="OpplysningerRelevantOppfolging", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.OpplysningerRelevantOppfolging __OpplysningerRelevantOppfolging;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst), ElementName="Journaltekst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.JournaltekstCollection __JournaltekstCollection;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator JournalTekstEnum {
            // The _journalTekstEnum field is passed by reference, so the helper can keep or
            // replace the cached enumerator between reads of this property.
            get {
                // The collection may be null here; the helper receives it unchanged.
                return global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.JournaltekstCollection, ref _journalTekstEnum);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.ArrayList JournaltekstCollection {
            get {
                // Null when no journal text is present.
                return this.__JournaltekstCollection;
            }
            // Whether the field ends up as the caller's list depends on CollectionHelper.Copy, so
            // reassign after editing a list rather than relying on shared changes.
            set {
                // CollectionHelper.Copy fills the typed JournaltekstCollection from the given
                // list.
                global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.JournaltekstCollection>(value, ref this.__JournaltekstCollection);
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.OpplysningerRelevantOppfolging OpplysningerRelevantOppfolging {
			get {
				// Reading creates an empty OpplysningerRelevantOppfolging, which is then
				// serialized; test the raw field to check for presence.
				if (this.__OpplysningerRelevantOppfolging == null) {
					// An instance is created only when the field is null, so a value set earlier
					// or read from XML is kept.
					this.__OpplysningerRelevantOppfolging = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.OpplysningerRelevantOppfolging();
				}
				return this.__OpplysningerRelevantOppfolging;
			}
			// A null assignment removes the element, but the next read of the property recreates
			// an empty one.
			set {
				this.__OpplysningerRelevantOppfolging = value;
			}
		}
    }
}
