/*
 * The collection property is named InfoReservasjon but typed InfoReservasjonCollection. The
 * enumerator beside it is non-generic and read-only.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IInfoReservasjonCollectionParent

  public interface IInfoReservasjonCollectionParent
  {
    IEnumerator InfoReservasjonEnum { get; }

    XmlClasses.InfoReservasjonCollection InfoReservasjon { get; set; }
  }

  #endregion IInfoReservasjonCollectionParent
}
