/*
 * Holds one restriction type with its allowed values, each serialized as a Value element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Serial
{
    [Serializable]
    public class SiteRestriction
    {     
        public string Type { get; set; }

        /// <summary>
        /// Not serialized; the constructor sets it true, so restrictions read from XML start
        /// active.
        /// </summary>
        [XmlIgnore]
        public bool Active { get; set; }

        [XmlArrayItem(ElementName = "Value")]
        public List<string> AllowedValues { get; set; }

        public SiteRestriction()
        {
            this.Active = true;
            this.AllowedValues = new List<string>();
        }
    }
}
