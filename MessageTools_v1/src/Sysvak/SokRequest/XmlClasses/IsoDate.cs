using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokRequest.XmlClasses 
{
 
			
	/// <summary>
	/// XML form of a possibly partial date; a null MM or DD leaves that element out when
	/// serialized.
	/// </summary>
	[XmlType(TypeName = @"IsoDate")]
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class IsoDate
    {
       
		
		[XmlElement(ElementName = "YYYY", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType = @"gYear")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __YYYY;
		
		[XmlElement(ElementName = "MM", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType = @"gMonth")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __MM;

		[XmlElement(ElementName = "DD", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = @"gDay")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __DD;

        public DateTime? ConvertToDateTime()
        {
            // The condition only passes when year, month and day are all filled in; month and day
            // come as gMonth "--MM" and gDay "---DD". If int.TryParse then fails on one of them,
            // this branch returns default(DateTime); a partial date returns null.
            if (!string.IsNullOrEmpty(__YYYY) && !string.IsNullOrEmpty(__MM) && !string.IsNullOrEmpty(__DD))
            {
                int year, month, day;
                DateTime d = default(DateTime);
                if (int.TryParse(__YYYY, out year) && int.TryParse(__MM.TrimStart('-'), out month) && int.TryParse(__DD.TrimStart('-'), out day))
                {
                    d = new DateTime(year, month, day);
                }
                return d;
            }
            return null;
        }
    }
}
