/*
 * Maps the HCProf XML element for XmlSerializer: a professional type code, a name, an identifier
 * with its type code, and a list of additional identifiers. Null fields are left out of the
 * output, and the additional identifiers appear as repeated AdditionalId elements with no
 * enclosing element. The AdditionalIdCollection property reads and writes the same field the
 * serializer uses, and AdditionalIdEnumerator wraps that list in one cached enumerator.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;

    
    [Serializable]
    [XmlRoot(ElementName="HCProf", IsNullable=false)]
    public class HCProf : IAdditionalIdCollectionParent {
          private IEnumerator _additionalIdEnumerator;
          [XmlElement(Type = typeof(Kith.XmlClasses.CS), ElementName = "Type", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.CS __Type;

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
                // Returns null here rather than an empty enumerator when no identifiers were read
                // or assigned.
                if (((__AdditionalIdCollection == null))) {
                    return null;
                }
                // This is built on the first read only; every later read gets this same object at
                // its current position.
                if ((_additionalIdEnumerator == null)) {
                    _additionalIdEnumerator = ((IEnumerable)(__AdditionalIdCollection)).GetEnumerator();
                }
                return _additionalIdEnumerator;
            }
          }
    }
}
