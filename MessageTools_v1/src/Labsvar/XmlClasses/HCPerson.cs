/*
 * Maps the HCPerson XML element for XmlSerializer: a name, an identifier with its type code, and
 * any number of additional identifiers. The AdditionalId items are written as repeated
 * AdditionalId elements directly under HCPerson, with no wrapping list element, and null fields
 * are omitted. AdditionalIdEnumerator creates one enumerator over that list on first use and
 * returns it to every later caller.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;

    
    [Serializable]
    [XmlRoot(ElementName="HCPerson", IsNullable=false)]
    public class HCPerson : IAdditionalIdCollectionParent {
          private IEnumerator _additionalIdEnumerator;
          [XmlElement(DataType = "string", ElementName = "Name", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public string __Name;

          [XmlElement(DataType = "string", ElementName = "Id", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public string __Id;

          [XmlElement(Type = typeof(Kith.XmlClasses.CS), ElementName = "TypeId", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.CS __TypeId;

          [XmlElement(Type = typeof(AdditionalId), ElementName = "AdditionalId", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public AdditionalIdCollection __AdditionalIdCollection;

          [XmlIgnore()]
          public AdditionalIdCollection AdditionalIdCollection {
            get {
                return __AdditionalIdCollection;
            }
            
            set {
                __AdditionalIdCollection = value;
            }
          }
        
          [XmlIgnore()]
          public System.Collections.IEnumerator AdditionalIdEnumerator {
            get {
                // With no list yet, null is returned, so callers must test for null before
                // iterating.
                if (((__AdditionalIdCollection == null))) {
                    return null;
                }
                // This is created once, so a caller that has already stepped through the items
                // leaves later readers at the same position.
                if ((_additionalIdEnumerator == null)) {
                    _additionalIdEnumerator = ((IEnumerable)(__AdditionalIdCollection)).GetEnumerator();
                }
                return _additionalIdEnumerator;
            }
          }
    }
}
