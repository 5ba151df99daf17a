/*
 * TilknyttetEnhet children come as a read-only non-generic enumerator and a typed
 * TilknyttetEnhetCollection that can be replaced.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region ITilknyttetEnhetCollectionParent

  public interface ITilknyttetEnhetCollectionParent
  {
    IEnumerator TilknyttetEnhetEnum { get; }

    XmlClasses.TilknyttetEnhetCollection TilknyttetEnhetCollection { get; set; }
  }

  #endregion ITilknyttetEnhetCollectionParent

}
