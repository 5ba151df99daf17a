/*
 * Holds patient details for XmlSerializer: two coded values, SivilStatus and Sprak, and an
 * optional BorAlene flag. The CS getters build an empty instance when the field is null, and the
 * BorAlene setter raises its Specified flag.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{

	[Serializable()]
	[XmlRoot(ElementName="TilleggsopplysningPasient", IsNullable=false)] 
	public class TilleggsopplysningPasient
	{
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="SivilStatus", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		    [EditorBrowsable(EditorBrowsableState.Advanced)]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __SivilStatus;
		[XmlElement(ElementName="BorAlene", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public bool __BorAlene;
		/// <summary>
		/// XmlSerializer checks this flag to decide whether BorAlene is written, so a default false
		/// stays out unless the property setter has run.
		/// </summary>
		[XmlIgnore]  [EditorBrowsable(EditorBrowsableState.Advanced)]
public bool __BorAleneSpecified;
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Sprak", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Sprak;
		[XmlIgnore]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS SivilStatus
		{
			get
			{
				// A read fills the field with an empty CS, which is then serialized; assigning
				// null drops the element, though the next read brings it back.
				if (__SivilStatus == null)
				{
					__SivilStatus = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				}
				return __SivilStatus;
			}
			set
			{
				__SivilStatus = value;
			}
		}

        [XmlIgnore]
        public bool BorAlene
        {
            get
            {
                return __BorAlene;
            }
            set
            {
                __BorAlene = value;
                __BorAleneSpecified = true;
            }
        }

		[XmlIgnore]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Sprak
		{
			get
			{
				if (__Sprak == null)
				{
					// Same lazy creation as SivilStatus, so code that only inspects Sprak still
					// causes an empty Sprak element.
					__Sprak = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				}
				return __Sprak;
			}
			set
			{
				__Sprak = value;
			}
		}

}
}

#pragma warning restore 1591
