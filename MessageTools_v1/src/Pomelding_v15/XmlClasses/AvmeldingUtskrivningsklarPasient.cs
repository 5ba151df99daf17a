/*
 * Holds the AvmeldingUtskrivningsklarPasient element for XmlSerializer, whose only content is a
 * collection of TidsfestetHendelse items. Both the collection setter and the enumerator property
 * go through CollectionHelper.
 */
#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{

	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "AvmeldingUtskrivningsklarPasient", IsNullable = false)]
	public class AvmeldingUtskrivningsklarPasient : ITidsfestetHendelseCollectionParent {
		/// <summary>
		/// Kept between calls of TidsfestetHendelseEnum and handed to
		/// CollectionHelper.GetEnumerator by reference, so that helper can replace it.
		/// </summary>
		System.Collections.IEnumerator _tidsfestetHendelseEnum;

        /// <summary>
        /// Items are written as TidsfestetHendelse elements in the namespace given here, the only
        /// element in these files with an explicit Namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TidsfestetHendelse", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TidsfestetHendelse), ElementName = "TidsfestetHendelse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2009-06-30")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TidsfestetHendelseCollection __TidsfestetHendelseCollection;

        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.IEnumerator TidsfestetHendelseEnum
        {
            get {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.TidsfestetHendelseCollection,ref this._tidsfestetHendelseEnum);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TidsfestetHendelseCollection TidsfestetHendelseCollection
        {
            get { return __TidsfestetHendelseCollection; }
            // The setter does not assign the field itself. It passes the value and the field by
            // reference to CollectionHelper.Copy, which sets what the field holds.
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<TidsfestetHendelseCollection>(value,ref __TidsfestetHendelseCollection); }
        }

        public AvmeldingUtskrivningsklarPasient() {
        }
    }
}
#pragma warning restore 1591
