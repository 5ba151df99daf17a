/*
 * Carries an optional EgensoknadSendt flag and a free-text Merknad for XmlSerializer; the
 * boolean's property setter raises its Specified field so the value is written, while a null
 * Merknad is omitted.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{

	[Serializable()]
	[XmlRoot(ElementName="OpplysningerTilSoknad", IsNullable=false)] 
	public class OpplysningerTilSoknad
	{
		[XmlElement(ElementName="EgensoknadSendt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public bool __EgensoknadSendt;
		[XmlIgnore]  [EditorBrowsable(EditorBrowsableState.Advanced)]
public bool __EgensoknadSendtSpecified;
		[XmlElement(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public string __Merknad;
        [XmlIgnore]
        public bool EgensoknadSendt
        {
            get
            {
                return __EgensoknadSendt;
            }
            set
            {
                __EgensoknadSendt = value;
                // Needed because XmlSerializer writes __EgensoknadSendt only while this flag is
                // true; assigning the field directly would leave it out of the output.
                __EgensoknadSendtSpecified = true;
            }
        }

        [XmlIgnore]
        public string Merknad
        {
            get
            {
                return __Merknad;
            }
            set
            {
                __Merknad = value;
            }
        }

}
}

#pragma warning restore 1591
