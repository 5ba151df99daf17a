/*
 * Lists the EPJ information categories. XmlSerializer uses the attribute text, so Cave_allergier
 * reads and writes as "Cave/allergier". Cave_allergier has the value 0 and is the default.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses
{
    [Serializable]
    public enum informasjonskategori
    {
        [XmlEnumAttribute("Cave/allergier")]
        Cave_allergier,
        [XmlEnumAttribute("Legemidler")]
        Legemidler,
        [XmlEnumAttribute("Andre notater")]
        Andre_notater,
        [XmlEnumAttribute("Uspesifisert")]
        Uspesifisert
    }
}
