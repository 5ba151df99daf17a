/*
 * Tiltaksbeskrivelse children are exposed as a read-only non-generic enumerator and a typed,
 * replaceable TiltaksbeskrivelseCollection from XmlClasses.
 */
using System.Collections;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region ITiltaksbeskrivelseCollectionParent

  public interface ITiltaksbeskrivelseCollectionParent
  {
    IEnumerator TiltaksbeskrivelseEnum { get; }

    XmlClasses.TiltaksbeskrivelseCollection TiltaksbeskrivelseCollection { get; set; }
  }

  #endregion ITiltaksbeskrivelseCollectionParent
}
