/*
 * Wraps a list of timed events so that the element reads and writes as repeated TidsfestetHendelse
 * children in the component namespace. Its list-style members pass straight through to that
 * collection. Every member reaches the list through the TidsfestetHendelseCollection property
 * rather than the field, and that getter hands the field to CollectionHelper.InitCollection before
 * returning it. The enumerator property passes a cached enumerator field by reference to
 * CollectionHelper.GetEnumerator, so that field is state shared between calls.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using System.Runtime.InteropServices;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
    
    
    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "AvmeldingUtskrivningsklarPasient", IsNullable=false)]
    public class AvmeldingUtskrivningsklarPasient : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.ITidsfestetHendelseCollectionParent {

        /// <summary>
        /// Enumerator kept between calls to TidsfestetHendelseEnum. It is passed by reference, so
        /// the helper may assign it.
        /// </summary>
        IEnumerator _tidsfestetHendelseEnum;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerator TidsfestetHendelseEnum 
        {
            get { return CollectionHelper.GetEnumerator(this.TidsfestetHendelseCollection, ref this._tidsfestetHendelseEnum); }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, Type = typeof(TidsfestetHendelse), ElementName="TidsfestetHendelse", Namespace="http://www.kith.no/xmlstds/po/poKomponent/2012-04-01")]
        public TidsfestetHendelseCollection __TidsfestetHendelseCollection;

        [System.Xml.Serialization.XmlIgnore()]
        public TidsfestetHendelseCollection TidsfestetHendelseCollection
        {
            get { CollectionHelper.InitCollection(ref this.__TidsfestetHendelseCollection); return this.__TidsfestetHendelseCollection; }
            // The setter does not assign value directly. It passes value, and the field by
            // reference, to CollectionHelper.Copy, which decides what the field ends up holding,
            // so read the list back through the property.
            set { CollectionHelper.Copy(value, ref this.__TidsfestetHendelseCollection); }
        }

        /// <summary>
        /// DispId -4 is the COM dispatch id for an enumerator, which lets COM clients iterate the
        /// events with For Each.
        /// </summary>
        [DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            // The members below use the collection through the property, which creates it when it
            // was never assigned.
            return this.TidsfestetHendelseCollection.GetEnumerator();
        } /* GetEnumerator */ 

        public TidsfestetHendelse Add(TidsfestetHendelse obj)
        {
            // Hands back the collection's typed result, so the caller keeps a TidsfestetHendelse
            // reference.
            return this.TidsfestetHendelseCollection.Add(obj);
        } /* Add */

        [System.Xml.Serialization.XmlIgnore()]
        public TidsfestetHendelse this[int index]
        {
            get
            {
                return this.TidsfestetHendelseCollection[index];
            }
        } /* this[] */

        [System.Xml.Serialization.XmlIgnore()]
        public int Count
        {
            get
            {
                return this.TidsfestetHendelseCollection.Count;
            }
        } /* Count */

        public void Clear()
        {
            this.TidsfestetHendelseCollection.Clear();
        } /* Clear */

        public TidsfestetHendelse Remove(int index)
        {
            // The event at index is read before removal so that it can be returned; the removal
            // itself then goes by object, not by position.
            TidsfestetHendelse obj = this.TidsfestetHendelseCollection[index];
            this.TidsfestetHendelseCollection.Remove(obj);

            return obj;
        } /* Remove */

        /// <summary>
        /// Accepts any object with no type check, because it goes through the ArrayList view of the
        /// collection instead of the typed list.
        /// </summary>
        public void Remove(object obj)
        {
            ((System.Collections.ArrayList)this.TidsfestetHendelseCollection).Remove(obj);
        } /* Remove */
    }
}
