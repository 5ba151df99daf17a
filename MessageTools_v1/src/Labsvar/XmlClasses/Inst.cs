/*
 * Maps the Inst XML element, an institution with a name, an identifier and its type code, for
 * XmlSerializer. It holds three repeatable children, Dept, HCPerson and AdditionalId, each kept in
 * a typed collection whose items are written directly under Inst without a wrapper element. Each
 * collection has a property over the serialized field and a matching enumerator property. Each
 * enumerator property returns null while its collection is null; otherwise it creates one
 * enumerator on first read and keeps returning it, so all callers share its position.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;

    
    [Serializable]
    [XmlRoot(ElementName="Inst", IsNullable=false)]
    public class Inst : IHCPersonCollectionParent, IDeptCollectionParent, 
    IAdditionalIdCollectionParent {
          /// <summary>
          /// There are three independent enumerator caches, one per child collection, and each is
          /// filled only by its own enumerator property.
          /// </summary>
          private IEnumerator _deptEnumerator;
          private IEnumerator _hCPersonEnumerator;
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

          [XmlElement(Type = typeof(Dept), ElementName = "Dept", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public DeptCollection __DeptCollection;

          /// <summary>
          /// Each HCPerson child carries its own AdditionalId list, separate from the Inst-level
          /// list declared below.
          /// </summary>
          [XmlElement(Type = typeof(HCPerson), ElementName = "HCPerson", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public HCPersonCollection __HCPersonCollection;

          [XmlElement(Type = typeof(AdditionalId), ElementName = "AdditionalId", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public AdditionalIdCollection __AdditionalIdCollection;

          [XmlIgnore()]
          public DeptCollection DeptCollection {
            get {
                return __DeptCollection;
            }
            
            set {
                __DeptCollection = value;
            }
          }
        
          [XmlIgnore()]
          public System.Collections.IEnumerator DeptEnumerator {
            get {
                // A missing Dept list gives null, so callers must test the result before calling
                // MoveNext.
                if (((__DeptCollection == null))) {
                    return null;
                }
                // Example: with three Dept items, one caller stepping through all three leaves
                // this cached enumerator at the end, and the next read of DeptEnumerator returns
                // it in that state.
                if ((_deptEnumerator == null)) {
                    _deptEnumerator = ((IEnumerable)(__DeptCollection)).GetEnumerator();
                }
                return _deptEnumerator;
            }
          }
        
          [XmlIgnore()]
          public System.Collections.IEnumerator HCPersonEnumerator {
            get {
                if (((__HCPersonCollection == null))) {
                    return null;
                }
                // This follows the same create-once pattern as DeptEnumerator, over the HCPerson
                // list.
                if ((_hCPersonEnumerator == null)) {
                    _hCPersonEnumerator = ((IEnumerable)(__HCPersonCollection)).GetEnumerator();
                }
                return _hCPersonEnumerator;
            }
          }
        
          [XmlIgnore()]
          public HCPersonCollection HCPersonCollection {
            get {
                return __HCPersonCollection;
            }
            
            set {
                __HCPersonCollection = value;
            }
          }
        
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
                // Only this Inst-level list is covered; identifiers inside the HCPerson children
                // are reached through each HCPerson's own AdditionalIdEnumerator.
                if (((__AdditionalIdCollection == null))) {
                    return null;
                }
                if ((_additionalIdEnumerator == null)) {
                    _additionalIdEnumerator = ((IEnumerable)(__AdditionalIdCollection)).GetEnumerator();
                }
                return _additionalIdEnumerator;
            }
          }
    }
}
