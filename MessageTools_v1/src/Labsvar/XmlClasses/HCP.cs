/*
 * Maps the HCP XML element for XmlSerializer: an institution, a professional, a MedSpeciality code
 * and an address, each a namespace-qualified child element that is left out when its field is
 * null. The XmlIgnore properties read and write those same fields. The tele-address members reach
 * one level down into the Address object, so they depend on Address being set.
 * TeleAddressEnumerator builds its enumerator once and returns that instance on every later read.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;

    
    [Serializable]
    [XmlRoot(ElementName="HCP", IsNullable=false)]
    public class HCP : IInstParent, IAddressParent, 
    ITeleAddressCollectionParent {
          private IEnumerator _teleAddressEnumerator;
          [XmlElement(Type = typeof(Inst), ElementName = "Inst", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Inst __Inst;

          [XmlElement(Type = typeof(HCProf), ElementName = "HCProf", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public HCProf __HCProf;

          [XmlElement(Type = typeof(Kith.XmlClasses.CV), ElementName = "MedSpeciality", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.CV __MedSpeciality;

          [XmlElement(Type = typeof(Address), ElementName = "Address", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Address __Address;

          [XmlIgnore()]
          public Inst inst {
            get {
                return __Inst;
            }
            
            set {
                __Inst = value;
            }
          }
        
          [XmlIgnore()]
          public Address Address {
            get {
                return __Address;
            }
            
            set {
                __Address = value;
            }
          }
        
          [XmlIgnore()]
          public URLCollection TeleAddressCollection {
            get {
                // Reads and writes go through __Address, so with no Address assigned both
                // accessors throw NullReferenceException instead of returning or storing anything.
                return __Address.__TeleAddressCollection;
            }
            
            set {
                __Address.__TeleAddressCollection = value;
            }
          }
        
          [XmlIgnore()]
          public System.Collections.IEnumerator TeleAddressEnumerator {
            get {
                // Gives null, not an empty enumerator, when the address holds no tele-address
                // list, so callers must test for it before MoveNext.
                if (((__Address.__TeleAddressCollection == null))) {
                    return null;
                }
                // Example: with two tele-addresses, a caller that calls MoveNext twice leaves the
                // shared enumerator past both items, so the next read returns that same exhausted
                // object.
                if ((_teleAddressEnumerator == null)) {
                    _teleAddressEnumerator = ((IEnumerable)(__Address.__TeleAddressCollection)).GetEnumerator();
                }
                return _teleAddressEnumerator;
            }
          }
    }
}
