/*
 * Carries a registered blood type, a rhesus group and a free-text note as an XML element for
 * XmlSerializer. Serialization goes through the public double-underscore fields, and the
 * properties are XmlIgnore wrappers. The two coded members use CS and are created on demand by
 * their getters. The note is plain text passed through unchanged, so an unset note stays null and
 * is left out of the output.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    [Serializable]
    [XmlRoot("RegistrertBlodtype", IsNullable=false)]
    public class RegistrertBlodtype
    {
        #region Fields

        /// <summary>
        /// Registrert blodtype på pasienten. 
        /// </summary>
        [XmlElement("Blodtype", Type = typeof (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Blodtype;
        
        /// <summary>
        /// Registrert rhesusgruppe på pasienten.
        /// </summary>
        [XmlElement("Rhesusgruppe", Type = typeof (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS)), EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Rhesusgruppe;

        /// <summary>
        /// Merknad om pasientens blodtype og rhesusgruppe. 
        /// For eksempel ved mistanke om feil.
        /// </summary>
        [XmlElement("Merknad", DataType = "string"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Merknad;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Registrert blodtype på pasienten. 
        /// </summary>
        [XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Blodtype
        {
            get
            {
                // Reading Blodtype on a fresh instance makes the field non-null, so an empty
                // Blodtype element appears in the serialized output. Test __Blodtype directly to
                // see whether a value was set or received.
                if (__Blodtype == null)
                {
                    __Blodtype = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return __Blodtype;
            }
            set
            { 
                __Blodtype = value; 
            }
        }

        /// <summary>
        /// Registrert rhesusgruppe på pasienten.
        /// </summary>
        [XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Rhesusgruppe
        {
            get
            {
                // Works the same way as Blodtype but on its own field, so reading one coded member
                // never creates the other.
                if (__Rhesusgruppe == null)
                {
                    __Rhesusgruppe = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return __Rhesusgruppe;
            }
            set
            {
                // Null removes the element, and the next read of the property creates a new empty
                // CS.
                __Rhesusgruppe = value;
            }
        }

        /// <summary>
        /// Merknad om pasientens blodtype og rhesusgruppe. 
        /// For eksempel ved mistanke om feil.
        /// </summary>
        [XmlIgnore]
        public string Merknad
        {
            get
            {
                // Returns null when no Merknad element was present and none was set.
                return __Merknad;
            }
            set
            {
                __Merknad = value;
            }
        }

        #endregion Properties
    }
}
