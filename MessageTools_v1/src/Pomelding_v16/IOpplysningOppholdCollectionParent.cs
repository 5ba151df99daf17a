using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class OpplysningOppholdCollectionParent</summary>
    public interface IOpplysningOppholdCollectionParent
    {

        /// <summary>Get enumerator of child collection of class OpplysningOppholdCollection in class OpplysningOppholdCollectionParent </summary>
        /// <value>IEnumerator object</value>
        IEnumerator OpplysningOppholdEnum { get; }

        /// <summary>Get or set child collection of class OpplysningOppholdCollection</summary>
        /// <value>OpplysningOppholdCollection object</value>
        OpplysningOppholdCollection OpplysningOppholdCollection { get; set; }
    }
}
