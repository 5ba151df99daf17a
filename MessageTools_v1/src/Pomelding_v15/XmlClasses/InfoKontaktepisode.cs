/*
 * Groups two nested parts of a contact episode for XmlSerializer, which works on the public
 * double-underscore fields while the XmlIgnore properties wrap them for code. Both property
 * getters create their part on first read, so callers can fill nested values directly. Any part
 * that has been read is then serialized, even if it is left empty.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    [Serializable]
    [XmlRoot("InfoKontaktepisode", IsNullable=false)]
    public class InfoKontaktepisode
    {
        #region Fields

        /// <summary>
        /// Felles informasjon for kontaktepisoden.
        /// </summary>
        [XmlElement("FellesinfoKontaktepisode", Type = typeof (FellesinfoKontaktepisode)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public FellesinfoKontaktepisode __FellesinfoKontaktepisode;
        
        /// <summary>
        /// Tilleggsinformasjon for kontaktepisoden.
        /// </summary>
        [XmlElement("TilleggsinfoKontaktepisode", Type = typeof(TilleggsinfoKontaktepisode)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public TilleggsinfoKontaktepisode __TilleggsinfoKontaktepisode;
        
        #endregion Fields

        #region Properties

        /// <summary>
        /// Felles informasjon for kontaktepisoden.
        /// </summary>
        [XmlIgnore]
        public FellesinfoKontaktepisode FellesinfoKontaktepisode
        {
            get
            {
                // A deserialized message that lacks this element leaves the field null, and this
                // getter replaces that null with a default instance. Only the field, not the
                // property, shows whether the element was present.
                if (__FellesinfoKontaktepisode == null)
                {
                    __FellesinfoKontaktepisode = new FellesinfoKontaktepisode();
                }
                return __FellesinfoKontaktepisode;
            }
            set
            {
                // Null is accepted and leaves the element out of the serialized output.
                __FellesinfoKontaktepisode = value;
            }
        }

        /// <summary>
        /// Tilleggsinformasjon for kontaktepisoden.
        /// </summary>
        [XmlIgnore]
        public TilleggsinfoKontaktepisode TilleggsinfoKontaktepisode
        {
            get
            {
                if (__TilleggsinfoKontaktepisode == null)
                {
                    __TilleggsinfoKontaktepisode = new TilleggsinfoKontaktepisode();
                }
                return __TilleggsinfoKontaktepisode;
            }
            set
            {
                __TilleggsinfoKontaktepisode = value;
            }
        }

        #endregion Properties
    }
}
