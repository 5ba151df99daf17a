using System.Collections;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
  /// <summary>
  /// Patological, anatomisk, cytologisk undersøkelse
  /// </summary>
  [XmlRoot(ElementName = "AdmInstrukser", IsNullable = false)]
  [System.Serializable()]
  public class AdmInstrukser
  {
    /// <summary>
    /// IEnumerator for enumerering av collection : SarskilteTiltakCollection
    /// </summary>
    IEnumerator _sarskilteTiltakEnum;

    /// <summary>
    /// Viktig for kvaliitet og sakharmonisering i vevsmaterasjon som skal overføres til videre utforskning
    /// </summary>
    [XmlElement(Type = typeof (CS), ElementName = "Utleveringsform", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public CS __Utleveringsform;

    /// <summary>
    /// Opplysninger om biobank og utlevering
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(Type = typeof (CS), ElementName = "SarskilteTiltak", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    public CSCollection __SarskilteTiltakCollection;

    /// <summary>
    /// Viktig for kvaliitet og sakharmonisering i vevsmaterasjon som skal overføres til videre utforskning
    /// </summary>
    [XmlIgnoreAttribute]
    public CS Utleveringsform
    {
      get
      {
        // Reading the property creates an empty element, which will then be serialized.
        if (__Utleveringsform == null) __Utleveringsform = new CS();
        return __Utleveringsform;
      }
      set { __Utleveringsform = value; }
    }

    /// <summary>
    /// Opplysninger om biobank og utlevering
    /// </summary>
    [XmlIgnore]
    public IEnumerator SarskilteTiltakEnum
    {
      // The enumerator is cached in _sarskilteTiltakEnum and reused across calls.
      get { return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__SarskilteTiltakCollection, ref _sarskilteTiltakEnum); }
    }

    /// <summary>
    /// Opplysninger om biobank og utlevering
    /// </summary>
    [XmlIgnoreAttribute]
    public CSCollection SarskilteTiltakCollection
    {
      get
      {
        // Reading the collection creates it, so a later serialization may emit an empty
        // collection.
        if (__SarskilteTiltakCollection == null) __SarskilteTiltakCollection = new CSCollection();
        return __SarskilteTiltakCollection;
      }
      set { __SarskilteTiltakCollection = value; }
    }
  }
}
