/*
 * Holds two lists of journal notes, general notes and allergy notes, and serializes each as
 * repeated elements from its own EPJ namespace. Each list lives in a public typed field that
 * XmlSerializer fills. ArrayList-typed properties expose the same objects, and their setters pass
 * assigned lists to CollectionHelper.Copy along with the typed field. The enumerator properties
 * walk the lists through CollectionHelper.GetEnumerator, using the private enumerator fields as
 * their only extra state.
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
	[System.Xml.Serialization.XmlRootAttribute("InfoAndreViktigeOpplysninger", IsNullable=false)]
	[System.Serializable()]
	public class InfoAndreViktigeOpplysninger
		: Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.IGenereltJournalnotatCollectionParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.IAllerginotatCollectionParent {
        /// <summary>
        /// Passed by ref to CollectionHelper.GetEnumerator so the helper can assign to it; being
        /// private, it is not serialized.
        /// </summary>
        private System.Collections.IEnumerator _AllerginotatEnum;

        private System.Collections.IEnumerator _GenereltJournalnotatEnum;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat), ElementName="GenereltJournalnotat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotatCollection __GenereltJournalnotatCollection;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.Allerginotat), ElementName="Allerginotat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj1/2008-02-20")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.AllerginotatCollection __AllerginotatCollection;
        
        /// <remarks/>
        public System.Collections.IEnumerator AllerginotatEnum {
            get {
                // Reads the field directly, so CollectionHelper receives null when no allergy
                // notes have been set or read.
                return global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.__AllerginotatCollection, ref _AllerginotatEnum);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.ArrayList AllerginotatCollection {
            get {
                // Returns the typed field itself without creating it, so callers get null until a
                // list exists.
                return this.__AllerginotatCollection;
            }
            set {
                // The value is not assigned directly: both the value and the field go by ref to
                // CollectionHelper.Copy, which can replace the field with an instance of the typed
                // collection class.
                global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.AllerginotatCollection>(value, ref this.__AllerginotatCollection);
            }
        }

        /// <remarks/>
        public System.Collections.IEnumerator GenereltJournalnotatEnum {
            get {
                // Unlike AllerginotatEnum this reads the property, but the property only returns
                // the field, so both paths hand CollectionHelper the same reference.
                return global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.GenereltJournalnotatCollection, ref _GenereltJournalnotatEnum);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.ArrayList GenereltJournalnotatCollection {
            get {
                // Returns the field unchanged, so this is null when no general notes exist;
                // nothing here creates a list.
                return this.__GenereltJournalnotatCollection;
            }
            set {
                global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotatCollection>(value, ref this.__GenereltJournalnotatCollection);
            }
        }
    }
}
