using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class SendtDokumentCollectionParent</summary>
    public interface ISendtDokumentCollectionParent
    {

        /// <summary>Get enumerator of child collection of class SendDokumentCollection in class SendtDokumentCollectionParent </summary>
        /// <value>IEnumerator object</value>
        IEnumerator SendDokumentCollectionEnum { get; }

        /// <summary>Get or set child collection of class SendDokumentCollection</summary>
        /// <value>ArrayList object</value>
        ArrayList SendDokumentCollection { get; set; }
    }
}
