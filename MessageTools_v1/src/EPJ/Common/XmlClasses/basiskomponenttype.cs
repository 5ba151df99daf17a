/*
 * Lists the EPJ component types. Each XmlEnum attribute sets the text that XmlSerializer reads and
 * writes, so EPJ_sak appears in XML as "EPJ sak". Mappe comes first, so it has the value 0 and is
 * the default of an unset field.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses
{
    [Serializable]
    public enum basiskomponenttype
    {
        [XmlEnumAttribute("Mappe")]
        Mappe,
        [XmlEnumAttribute("EPJ sak")]
        EPJ_sak,
        [XmlEnumAttribute("Importert EPJ sak")]
        Importert_EPJ_sak,
        [XmlEnumAttribute("Dokument")]
        Dokument,
        [XmlEnumAttribute("EPJ dokument")]
        EPJ_dokument,
        [XmlEnumAttribute("Importert EPJ dokument")]
        Importert_EPJ_dokument,
        [XmlEnumAttribute("Tilleggsinfo")]
        Tilleggsinfo,
        [XmlEnumAttribute("Fragment")]
        Fragment,
        [XmlEnumAttribute("EPJ fragment")]
        EPJ_fragment,
        [XmlEnumAttribute("Dataelement")]
        Dataelement,
        [XmlEnumAttribute("EPJ ekstrakt")]
        EPJ_ekstrakt
    }
}
