/*
 * Groups general journal notes and allergy notes as two repeated XML elements from different EPJ
 * namespaces, which satisfies both collection-parent interfaces. Each list is exposed as an
 * ArrayList property whose getter returns the field as it stands. The list is therefore null until
 * it is assigned or filled by deserialization. Each setter passes the value, and the field by
 * reference, to CollectionHelper.Copy. Each list also has its own cached enumerator field, which
 * its Enum property shares with CollectionHelper.GetEnumerator across calls.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    
    
    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "InfoAndreViktigeOpplysninger", IsNullable=false)]
    public class InfoAndreViktigeOpplysninger : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.IGenereltJournalnotatCollectionParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.IAllerginotatCollectionParent {
        
        /// <summary>
        /// Enumerator for the allergy notes, kept between calls and passed by reference so the
        /// helper may assign it.
        /// </summary>
        IEnumerator _AllerginotatEnum;

        /// <summary>
        /// Enumerator for the general journal notes, kept and passed the same way as the allergy
        /// one.
        /// </summary>
        IEnumerator _GenereltJournalnotatEnum;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat), ElementName="GenereltJournalnotat", Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
        public GenereltJournalnotatCollection __GenereltJournalnotatCollection;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.Allerginotat), ElementName="Allerginotat", Namespace="http://www.kith.no/xmlstds/epj/epj1/2008-02-20")]
        public AllerginotatCollection __AllerginotatCollection;
        
        public IEnumerator AllerginotatEnum 
        {
            // Passes the field directly, while GenereltJournalnotatEnum passes its property. That
            // getter returns the field unchanged, so both give the helper the list as it is,
            // possibly null.
            get { return CollectionHelper.GetEnumerator(this.__AllerginotatCollection, ref this._AllerginotatEnum); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public ArrayList AllerginotatCollection
        {
            // Unlike getters that call CollectionHelper.InitCollection, this one creates nothing,
            // so callers must handle null before the list is set.
            get { return this.__AllerginotatCollection; }
            set { CollectionHelper.Copy(value, ref this.__AllerginotatCollection); }
        }

        public IEnumerator GenereltJournalnotatEnum 
        {
            get { return CollectionHelper.GetEnumerator(this.GenereltJournalnotatCollection, ref this._GenereltJournalnotatEnum); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public ArrayList GenereltJournalnotatCollection
        {
            get { return this.__GenereltJournalnotatCollection; }
            set { CollectionHelper.Copy(value, ref this.__GenereltJournalnotatCollection); }
        }
    }
}
