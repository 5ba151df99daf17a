/*
 * TjenesteBehov children come as a non-generic enumerator and a typed, settable
 * TjenesteBehovCollection.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  public interface ITjenesteBehovCollectionParent
  {
    IEnumerator TjenesteBehovEnum { get; }

    XmlClasses.TjenesteBehovCollection TjenesteBehovCollection { get; set; }
  }
}
