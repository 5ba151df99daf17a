/*
 * Holds the Forsendelsesstatus code, two optional booleans and a nested Foresporsel as
 * XmlSerializer fields, with XmlIgnore properties for code. The boolean setters raise the matching
 * Specified flag, and the object-typed getters create an empty instance when the field is null.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{

	[Serializable()]
	[XmlRoot(ElementName="InformasjonOmForsendelsen", IsNullable=false)] 
	public class InformasjonOmForsendelsen
	{
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Forsendelsesstatus", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Forsendelsesstatus;
		[XmlElement(ElementName="ForbeholdOmVideresending", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public bool __ForbeholdOmVideresending;
		/// <summary>
		/// Without this flag set, XmlSerializer leaves the element out, so a default false is not
		/// written; after a read, the flag shows whether the element was present.
		/// </summary>
		[XmlIgnore]  [EditorBrowsable(EditorBrowsableState.Advanced)]
public bool __ForbeholdOmVideresendingSpecified;
		[XmlElement(ElementName="SvarPaaForesporsel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public bool __SvarPaaForesporsel;
		[XmlIgnore]  [EditorBrowsable(EditorBrowsableState.Advanced)]
public bool __SvarPaaForesporselSpecified;
		[XmlElement(Type=typeof(Foresporsel), ElementName="Foresporsel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public Foresporsel __Foresporsel;
		[XmlIgnore]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Forsendelsesstatus
		{
			get
			{
				// Lazily created; reading the property is enough to make an empty
				// Forsendelsesstatus element get serialized.
				if (__Forsendelsesstatus == null)
				{
					__Forsendelsesstatus = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				}
				return __Forsendelsesstatus;
			}
			set
			{
				__Forsendelsesstatus = value;
			}
		}

        [XmlIgnore]
        public bool ForbeholdOmVideresending
        {
            get
            {
                return __ForbeholdOmVideresending;
            }
            set
            {
                __ForbeholdOmVideresending = value;
                // Setting false still raises the flag, so an explicit false is then written rather
                // than omitted.
                __ForbeholdOmVideresendingSpecified = true;
            }
        }

        [XmlIgnore]
        public bool SvarPaaForesporsel
        {
            get
            {
                return __SvarPaaForesporsel;
            }
            set
            {
                __SvarPaaForesporsel = value;
                __SvarPaaForesporselSpecified = true;
            }
        }

		[XmlIgnore]
public Foresporsel Foresporsel
		{
			get
			{
				// Creating the nested Foresporsel here also runs its constructor, so both its
				// dates start at the current time with their flags off; the non-null field makes a
				// Foresporsel element appear in the output.
				if (__Foresporsel == null)
				{
					__Foresporsel = new Foresporsel();
				}
				return __Foresporsel;
			}
			set
			{
				__Foresporsel = value;
			}
		}

}
}

#pragma warning restore 1591
