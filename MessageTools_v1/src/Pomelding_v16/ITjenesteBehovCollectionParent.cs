using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class TjenesteBehovCollectionParent</summary>
    public interface ITjenesteBehovCollectionParent
    {

        /// <summary>Get enumerator of child collection of class TjenesteBehovCollection in class TjenesteBehovCollectionParent </summary>
        /// <value>IEnumerator object</value>
        IEnumerator TjenesteBehovEnum { get; }

        /// <summary>Get or set child collection of class TjenesteBehovCollection</summary>
        /// <value>TjenesteBehovCollection object</value>
        TjenesteBehovCollection TjenesteBehovCollection { get; set; }
    }
}
