/*
 * Maps the Investigation XML element for XmlSerializer: any number of coded Id values, any number
 * of coded Spec values, and a free-text comment. Both coded lists use the Kith CV type and are
 * written as repeated Id or Spec elements with no enclosing element. Each list has a property over
 * its serialized field and an enumerator property that returns null for a missing list or else one
 * cached enumerator.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;

    
    [Serializable]
    [XmlRoot(ElementName="Investigation", IsNullable=false)]
    public class Investigation {
          /// <summary>
          /// The caches are separate, so reading IdEnumerator never touches the Spec enumerator,
          /// and the reverse.
          /// </summary>
          private IEnumerator _idEnumerator;
          private IEnumerator _specEnumerator;
          [XmlElement(Type = typeof(Kith.XmlClasses.CV), ElementName = "Id", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public CVCollection __IdCollection;

          [XmlElement(Type = typeof(Kith.XmlClasses.CV), ElementName = "Spec", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public CVCollection __SpecCollection;

          /// <summary>
          /// No DataType is given, so the string is written as plain element text, and a null
          /// comment produces no Comment element.
          /// </summary>
          [XmlElement(ElementName = "Comment", IsNullable = false, Form=XmlSchemaForm.Qualified)]
          [EditorBrowsable(EditorBrowsableState.Advanced)]
          public string __Comment;

          [XmlIgnore()]
          public CVCollection IdCollection {
            get {
                return __IdCollection;
            }
            
            set {
                __IdCollection = value;
            }
          }
        
          [XmlIgnore()]
          public System.Collections.IEnumerator IdEnumerator {
            get {
                if (((__IdCollection == null))) {
                    return null;
                }
                // The enumerator is created here once and then shared, so after one caller reaches
                // the end of the Id list, later reads return it already exhausted.
                if ((_idEnumerator == null)) {
                    _idEnumerator = ((IEnumerable)(__IdCollection)).GetEnumerator();
                }
                return _idEnumerator;
            }
          }
        
          [XmlIgnore()]
          public CVCollection SpecCollection {
            get {
                return __SpecCollection;
            }
            
            set {
                __SpecCollection = value;
            }
          }
        
          [XmlIgnore()]
          public System.Collections.IEnumerator SpecEnumerator {
            get {
                if (((__SpecCollection == null))) {
                    return null;
                }
                if ((_specEnumerator == null)) {
                    _specEnumerator = ((IEnumerable)(__SpecCollection)).GetEnumerator();
                }
                return _specEnumerator;
            }
          }
    }
}
