/*
 * Plain holder for SOAP fault fields, with ToString giving a heading line and one labelled line
 * per field.
 */
using System.Text;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    public class SOAPFault
    {
        public string FaultCode;
        public string FaultString;
        public string FaultActor;
        public string Detail;
        /// <summary>
        /// A null field prints as its label alone, since concatenating null adds nothing.
        /// </summary>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.AppendLine("SOAP Fault information");
            s.AppendLine("FaultCode: " + FaultCode);
            s.AppendLine("FaultString: " + FaultString);
            s.AppendLine("FaultActor: " + FaultActor);
            s.AppendLine("Detail: " + Detail);
            return s.ToString();
        }
    }
}
