/*
 * Builds read-only FlowDocuments for the log viewer from three sources: service message logs, a
 * plain string, or a file.
 */
using System.Windows.Media;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.Linq;
using System.Windows.Documents;
using System.IO;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    public class LogDataReader : ILogDataReader
    {
        public IGalbemexLinkService Service { get; set; }
        readonly Color ErrorColor = Colors.IndianRed;

        public LogDataReader(IGalbemexLinkService service)
        {
            Service = service;
        }

        /// <summary>
        /// Returns an empty document when Service is null. Otherwise it makes one paragraph per
        /// fetched log, oldest CreatedTime first. Error entries are drawn in ErrorColor, and the
        /// rest use the default foreground.
        /// </summary>
        public FlowDocument GenerateMessageLog(int countOfMessagestoGet)
        {
            var document = new FlowDocument();
            if (Service != null)
            {
                // The arguments are passed as 0 and the requested count.
                var messageLogs = Service.getMessageLogs(0, countOfMessagestoGet);
                var sortedListOfMessageLogs = 
                    from log in messageLogs
                    orderby log.CreatedTime
                    select log;
                foreach (ULMessageLog messageLog in sortedListOfMessageLogs)
                {
                    var messageLogParagraph = new Paragraph(new Run(messageLog.LogText));
                    if (messageLog.IsErrorEntry)
                        messageLogParagraph.Foreground = new SolidColorBrush(ErrorColor);
                    document.Blocks.Add(messageLogParagraph);
                }
            }    
            return document;

        }

        /// <summary>
        /// Puts the whole text in a single paragraph.
        /// </summary>
        public FlowDocument GenerateLogFromString(string text)
        {
            return new FlowDocument
            {
                Blocks = { new Paragraph( new Run( text ) ) }
            };
        }

        /// <summary>
        /// Loads the entire file as one run in one paragraph. A missing file, or a path File.Exists
        /// rejects (null, empty or invalid), throws FileNotFoundException with the localized
        /// warning and the path.
        /// </summary>
        public FlowDocument GenerateLogFromFile(string filePath)
        {
            var document = new FlowDocument();
            if (File.Exists(filePath))
            {
                // FileShare.ReadWrite lets the file be read while another process still has it
                // open for writing.
                using (Stream s = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    var paragraph = new Paragraph();
                    using (StreamReader reader = new StreamReader(s))
                    {
                        paragraph.Inlines.Add(new Run(reader.ReadToEnd()));
                    }
                    document.Blocks.Add(paragraph);
                }
            }
            else
            {
                throw new FileNotFoundException(string.Format("{0}: {1}",
                    Properties.Resources.ServerMonitorMain_FileDoesNotExistWarning, filePath));
            }
            return document;
        }
    }
}
