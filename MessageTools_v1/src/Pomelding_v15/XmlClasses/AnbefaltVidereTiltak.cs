using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
  /// <summary>
  /// Anbefalte tiltak fra Byrå til henvisende etter diagnostisk prosedyre/undersøkelse.
  /// </summary>
  [XmlRoot(ElementName = "AnbefaltVidereTiltak", IsNullable = false)]
  [System.Serializable()]
  public class AnbefaltVidereTiltak : ITiltaksbeskrivelseParent
  {
    /// <summary>
    /// Strukturert og fritekst informasjon som beskriver tiltaket det henvises til
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlElement(Type = typeof(Tiltaksbeskrivelse), ElementName = "Tiltaksbeskrivelse", IsNullable = false, Form = XmlSchemaForm.Qualified)]
    public Tiltaksbeskrivelse __Tiltaksbeskrivelse;

    /// <summary>
    /// Strukturert og fritekst informasjon som beskriver tiltaket det henvises til
    /// </summary>
    [XmlIgnoreAttribute]
    public Tiltaksbeskrivelse Tiltaksbeskrivelse
    {
      get
      {
        // No lazy creation here; the value stays null until set.
        return __Tiltaksbeskrivelse;
      }
      set
      {
        __Tiltaksbeskrivelse = value;
      }
    }
  }
}
