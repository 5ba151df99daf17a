/*
 * Exposes Ansvarlig children as a read-only non-generic enumerator and a typed, settable
 * AnsvarligCollection.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IAnsvarligCollectionParent

  public interface IAnsvarligCollectionParent
  {
    IEnumerator AnsvarligEnum { get; }
		
    XmlClasses.AnsvarligCollection AnsvarligCollection{ get; set; }
  }

  #endregion IAnsvarligCollectionParent

}
