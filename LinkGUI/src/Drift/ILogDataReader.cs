/*
 * Contract that builds log FlowDocuments three ways: for a message count through a settable
 * service, from raw text, or from a file path.
 */
using System.Windows.Documents;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    public interface ILogDataReader
    {
        IGalbemexLinkService Service { get; set; }

        FlowDocument GenerateMessageLog(int countOfMessagestoGet);
        FlowDocument GenerateLogFromString(string text);
        FlowDocument GenerateLogFromFile(string filePath);
    }
}
