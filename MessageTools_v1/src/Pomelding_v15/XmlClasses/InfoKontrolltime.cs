using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    /// <summary>
    /// Wrapper for a follow-up appointment. Its two children are emitted whenever their fields are
    /// non-null.
    /// </summary>
    [Serializable]
    [XmlRoot("InfoKontrolltime", IsNullable=false)]
    public class InfoKontrolltime
    {
        #region Fields

        /// <summary>
        /// Datoformat og mulig tidsformat som avtalt servicedato på time skal beskrives med.
        /// </summary>
        [XmlElement("InformasjonOmTime", Type = typeof (InformasjonOmTime)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public InformasjonOmTime __InformasjonOmTime;

        /// <summary>
        /// Informasjon om hvilken time som er bestilt.
        /// </summary>
        [XmlElement("KontrolltimeBestill", Type = typeof(KontrolltimeBestill)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public KontrolltimeBestill __KontrolltimeBestill;

        #endregion Fields


        #region Properties

        /// <summary>
        /// Datoformat og mulig tidsformat som avtalt servicedato på time skal beskrives med.
        /// </summary>
        [XmlIgnore]
        public InformasjonOmTime InformasjonOmTime
        {
            get
            {
                // Reading the property creates and keeps an empty InformasjonOmTime, so the
                // element will be written.
                if (__InformasjonOmTime == null)
                {
                    __InformasjonOmTime = new InformasjonOmTime();
                }
                return __InformasjonOmTime;
            }
            set
            {
                __InformasjonOmTime = value;
            }
        }

        /// <summary>
        /// Informasjon om hvilken time som er bestilt.
        /// </summary>
        [XmlIgnore]
        public KontrolltimeBestill KontrolltimeBestill
        {
            get
            {
                // Reading the property creates and keeps an empty KontrolltimeBestill, so the
                // element will be written.
                if (__KontrolltimeBestill == null)
                {
                    __KontrolltimeBestill = new KontrolltimeBestill();
                }
                return __KontrolltimeBestill;
            }
            set
            {
                __KontrolltimeBestill = value;
            }
        }

        #endregion Properties
    }
}
