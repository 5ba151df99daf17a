using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class MedisinskDiagnoseCollectionParent</summary>
    public interface IMedisinskDiagnoseCollectionParent
    {

        /// <summary>Get enumerator of child collection of class MedisinskDiagnoseCollection in class MedisinskDiagnoseCollectionParent </summary>
        /// <value>IEnumerator object</value>
        IEnumerator MedisinskDiagnoseEnum { get; }

        /// <summary>Get or set child collection of class MedisinskDiagnoseCollection</summary>
        /// <value>MedisinskDiagnoseCollection object</value>
        MedisinskDiagnoseCollection MedisinskDiagnoseCollection { get; set; }
    }
}
