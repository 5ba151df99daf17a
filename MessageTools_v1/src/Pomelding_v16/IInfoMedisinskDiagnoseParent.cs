using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class InfoMedisinskDiagnoseParent</summary>
    public interface IInfoMedisinskDiagnoseParent
    {

        /// <summary>Get or set child of type InfoMedisinskDiagnose </summary>
        /// <value>InfoMedisinskDiagnose object</value>
        InfoMedisinskDiagnose InfoMedisinskDiagnose { get; set; }
    }
}
