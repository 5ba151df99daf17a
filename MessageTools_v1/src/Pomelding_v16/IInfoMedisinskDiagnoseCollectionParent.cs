using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class InfoMedisinskDiagnoseCollectionParent</summary>
    public interface IInfoMedisinskDiagnoseCollectionParent
    {

        /// <summary>Get enumerator of child collection of class InfoMedisinskDiagnoseCollection in class InfoMedisinskDiagnoseCollectionParent </summary>
        /// <value>IEnumerator object</value>
        IEnumerator InfoMedisinskDiagnoseEnum { get; }

        /// <summary>Get or set child collection of class InfoMedisinskDiagnoseCollection</summary>
        /// <value>ArrayList object</value>
        ArrayList InfoMedisinskDiagnoseCollection { get; set; }
    }
}
