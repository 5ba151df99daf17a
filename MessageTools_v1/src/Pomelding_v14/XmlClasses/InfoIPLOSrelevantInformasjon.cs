/*
 * Maps the InfoIPLOSrelevantInformasjon element: a repeated TidsperiodeDiagnose list and one
 * TidsfestetHendelse. The list has no property of its own, only the public field and an enumerator
 * that CollectionHelper builds over it. The single event is exposed for ITidsfestetHendelseParent.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    [XmlRoot(ElementName = "InfoIPLOSrelevantInformasjon", IsNullable = false)]
    [global::System.Serializable()]
    public class InfoIPLOSrelevantInformasjon : ITidsfestetHendelseParent
    {
        /// <summary>
        /// Enumerator state passed by reference on every read of TidsperiodeDiagnoseEnum.
        /// </summary>
        private System.Collections.IEnumerator _tidsperiodeDiagnoseEnum;

        #region Fields
        [XmlElement(Type = typeof(TidsperiodeDiagnose), ElementName = "TidsperiodeDiagnose", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TidsperiodeDiagnoseCollection __TidsperiodeDiagnoseCollection;

        /// <summary>
        /// Carries no Namespace setting, unlike the TidsfestetHendelse elements in
        /// AvmeldingUtskrivningsklarPasient, which use the poKomponent namespace.
        /// </summary>
        [XmlElement(Type = typeof(TidsfestetHendelse), ElementName = "TidsfestetHendelse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TidsfestetHendelse __TidsfestetHendelse;
        #endregion

        #region Properties

        [XmlIgnore()]
        public System.Collections.IEnumerator TidsperiodeDiagnoseEnum
        {
            get
            {
                // Uses the field, which nothing in this class initializes, so the collection
                // passed on may be null.
                return CollectionHelper.GetEnumerator(this.__TidsperiodeDiagnoseCollection, ref _tidsperiodeDiagnoseEnum);
            }
        }

        [XmlIgnore()]
        public TidsfestetHendelse TidsfestetHendelse
        {
            get
            {
                return this.__TidsfestetHendelse;
            }
            set
            {
                this.__TidsfestetHendelse = value;
            }
        }
        #endregion

    }

}
