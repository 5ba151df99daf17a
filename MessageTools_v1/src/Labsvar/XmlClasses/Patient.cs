/*
 * Maps the Patient XML element for XmlSerializer. It holds coded values such as Sex and
 * BasisForHealthServices, birth and death timestamps, a name, several identifiers, a responsible
 * professional, an administrative location and an address. Repeatable children (additional ids,
 * InfItem entries, analysed subjects and result items) are written as repeated elements with no
 * enclosing list, and a further Patient element of the same shape can be nested inside. For three
 * of the collections, the collection setter clears the matching cached enumerator, and the
 * enumerator getter rebuilds it on its next read.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;

    
    [Serializable]
    [XmlRoot(ElementName="Patient", IsNullable=false)]
    public class Patient : IAnalysedSubjectCollectionParent, IAdditionalIdCollectionParent, 
    IAddressParent, IPatientParent, IResultItemCollectionParent {
          /// <summary>
          /// The three cached enumerators are created on first read and shared by every caller;
          /// replacing a collection starts a new one.
          /// </summary>
          private IEnumerator _additionalIdEnumerator;
          private IEnumerator _analysedSubjectEnumerator;
          private IEnumerator _resultItemEnumerator;
          /// <summary>
          /// Coded values use the Kith CS type and timestamps the Kith TS type, and each is omitted
          /// from the output when null.
          /// </summary>
          [XmlElement(Type = typeof(Kith.XmlClasses.CS), ElementName = "BasisForHealthServices", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.CS __BasisForHealthServices;

          [XmlElement(Type = typeof(Kith.XmlClasses.CS), ElementName = "Sex", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.CS __Sex;

          [XmlElement(Type = typeof(Kith.XmlClasses.TS), ElementName = "DateOfBirth", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.TS __DateOfBirth;

          [XmlElement(Type = typeof(Kith.XmlClasses.TS), ElementName = "DateOfDeath", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.TS __DateOfDeath;

          [XmlElement(DataType = "string", ElementName = "Name", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public string __Name;

          /// <summary>
          /// Each of these id strings is a separate element, and a null value leaves its element
          /// out.
          /// </summary>
          [XmlElement(DataType = "string", ElementName = "IdByServProvider", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public string __IdByServProvider;

          [XmlElement(DataType = "string", ElementName = "IdByRequester", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public string __IdByRequester;

          [XmlElement(DataType = "string", ElementName = "OffId", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public string __OffId;

          [XmlElement(Type = typeof(Kith.XmlClasses.CS), ElementName = "TypeOffId", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.CS __TypeOffId;

          [XmlElement(Type = typeof(Kith.XmlClasses.CS), ElementName = "Relation", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Kith.XmlClasses.CS __Relation;

          [XmlElement(Type = typeof(ResponsibleHcp), ElementName = "ResponsibleHcp", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public ResponsibleHcp __ResponsibleHcp;

          [XmlElement(Type = typeof(AdmLocation), ElementName = "AdmLocation", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public AdmLocation __AdmLocation;

          [XmlElement(Type = typeof(AdditionalId), ElementName = "AdditionalId", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public AdditionalIdCollection __AdditionalIdCollection;

          [XmlElement(Type = typeof(Address), ElementName = "Address", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Address __Address;

          /// <summary>
          /// InfItem entries are reachable only through this field; unlike the other three lists,
          /// there is no property or cached enumerator for them.
          /// </summary>
          [XmlElement(Type = typeof(InfItem), ElementName = "InfItem", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public InfItemCollection __InfItemCollection;

          [XmlElement(Type = typeof(AnalysedSubject), ElementName = "AnalysedSubject", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public AnalysedSubjectCollection __AnalysedSubjectCollection;

          [XmlElement(Type = typeof(ResultItem), ElementName = "ResultItem", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public ResultItemCollection __ResultItemCollection;

          /// <summary>
          /// A Patient may hold another Patient, which XmlSerializer reads and writes recursively;
          /// the nested object has its own collections and enumerator caches, separate from this
          /// one.
          /// </summary>
          [XmlElement(Type = typeof(Patient), ElementName = "Patient", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public Patient __Patient;

          [XmlIgnore()]
          public AnalysedSubjectCollection AnalysedSubjectCollection {
            get {
                return __AnalysedSubjectCollection;
            }
            
            set {
                __AnalysedSubjectCollection = value;
                // Clearing the cache here means the next AnalysedSubjectEnumerator read starts
                // over on the new list instead of continuing one built on the old list.
                _analysedSubjectEnumerator = null;
            }
          }
        
          [XmlIgnore()]
          public System.Collections.IEnumerator AnalysedSubjectEnumerator {
            get {
                // Returns null while no list is set, so a caller must test the result before
                // MoveNext.
                if (((__AnalysedSubjectCollection == null))) {
                    return null;
                }
                // Example: with four analysed subjects, a caller that calls MoveNext twice leaves
                // the shared enumerator at the second item, and a second caller reading this
                // property continues from there to the third.
                if ((_analysedSubjectEnumerator == null)) {
                    _analysedSubjectEnumerator = ((IEnumerable)(__AnalysedSubjectCollection)).GetEnumerator();
                }
                return _analysedSubjectEnumerator;
            }
          }
        
          [XmlIgnore()]
          public AdditionalIdCollection AdditionalIdCollection {
            get {
                return __AdditionalIdCollection;
            }
            
            set {
                __AdditionalIdCollection = value;
                // Setting the list to null also clears the cache, so AdditionalIdEnumerator then
                // returns null.
                _additionalIdEnumerator = null;
            }
          }
        
          /// <summary>
          /// Same caching rule as the other enumerators: null while the collection is null, then
          /// one shared instance until the collection is reassigned.
          /// </summary>
          [XmlIgnore()]
          public System.Collections.IEnumerator AdditionalIdEnumerator {
            get {
                if (((__AdditionalIdCollection == null))) {
                    return null;
                }
                if ((_additionalIdEnumerator == null)) {
                    // This covers only the Patient's own additional ids; those of a nested Patient
                    // are reached through its patient property.
                    _additionalIdEnumerator = ((IEnumerable)(__AdditionalIdCollection)).GetEnumerator();
                }
                return _additionalIdEnumerator;
            }
          }
        
          [XmlIgnore()]
          public Address Address {
            get {
                return __Address;
            }
            
            set {
                // No enumerator cache depends on Address, so replacing it needs no further reset.
                __Address = value;
            }
          }
        
          [XmlIgnore()]
          public Patient patient {
            get {
                // This is null when the element had no nested Patient, and a nested one may itself
                // nest further, so any walk down this chain must stop at null.
                return __Patient;
            }
            
            set {
                __Patient = value;
            }
          }
        
          [XmlIgnore()]
          public ResultItemCollection ResultItemCollection {
            get {
                return __ResultItemCollection;
            }
            
            set {
                __ResultItemCollection = value;
                // Without this reset, ResultItemEnumerator would keep returning an enumerator over
                // the list that was replaced.
                _resultItemEnumerator = null;
            }
          }
        
          [XmlIgnore()]
          public System.Collections.IEnumerator ResultItemEnumerator {
            get {
                if (((__ResultItemCollection == null))) {
                    return null;
                }
                if ((_resultItemEnumerator == null)) {
                    // The enumerator is created from the current list on the first read after
                    // construction or after a setter call, then reused on later reads.
                    _resultItemEnumerator = ((IEnumerable)(__ResultItemCollection)).GetEnumerator();
                }
                return _resultItemEnumerator;
            }
          }
    }
}
