/*
 * Wraps a server fault in an exception by reading the fault detail's XML child nodes and keeping
 * their id, type, userfault, error and detail values as properties. A static helper parses the
 * same nodes a second time so that the base exception message can be built before the constructor
 * body runs.
 */
using System;
using System.Xml;
using www.deriga.no.fault_detail;

namespace Galbemex.Unique.Common.Samhandling.SMSLink.Exceptions
{
	[Serializable]
    public class FaultDetailException : Exception
    {
        public int Id { get; private set; }
        public int Type { get; private set; }
        public bool UserFault { get; private set; }
        public string Error { get; private set; }
        public string Detail { get; private set; }

        /// <summary>
        /// GetErrorDetail runs before this body, so text that int.Parse rejects throws before any
        /// property is set. Unknown node names are skipped, missing ones leave 0, false or null,
        /// and a repeated name keeps its last value.
        /// </summary>
        public FaultDetailException(www.deriga.no.fault_detail.FaultDetail d, Exception innerException)
            : base(GetErrorDetail(d), innerException)
        {
            foreach (XmlNode n in d.Nodes)
            {
                switch (n.LocalName.ToLower())
                {
                    case "id":
                        Id = int.Parse(n.InnerText);
                        break;
                    case "type":
                        Type = int.Parse(n.InnerText);
                        break;
                    case "userfault":
                        // Any non-zero number counts as true, so "2" gives true and "0" gives
                        // false.
                        UserFault = int.Parse(n.InnerText) != 0;
                        break;
                    case "error":
                        Error = n.InnerText;
                        break;
                    case "detail":
                        Detail = n.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Repeats the constructor's parsing into locals because a base constructor argument can't
        /// use instance properties. A detail holding only id 5 gives "Id (5), Type (0), UserFault
        /// (False), Error (), Detail ()".
        /// </summary>
        private static string GetErrorDetail(www.deriga.no.fault_detail.FaultDetail d)
        {
            int id = 0;
            int type = 0;
            bool userFault = false;
            string error = null;
            string detail = null;

            foreach (XmlNode n in d.Nodes)
            {
                switch (n.LocalName.ToLower())
                {
                    case "id":
                        id = int.Parse(n.InnerText);
                        break;
                    case "type":
                        type = int.Parse(n.InnerText);
                        break;
                    case "userfault":
                        userFault = int.Parse(n.InnerText) != 0;
                        break;
                    case "error":
                        error = n.InnerText;
                        break;
                    case "detail":
                        detail = n.InnerText;
                        break;
                }
            }

            return String.Format("Fault detail exception from SMSLink server. Id ({0}), Type ({1}), UserFault ({2}), Error ({3}), Detail ({4}).", id, type, userFault, error, detail);
        }

        /// <summary>
        /// Adds one line per property after the base text, which already holds the message and
        /// stack trace.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stb = new System.Text.StringBuilder(base.ToString());
            stb.AppendLine(string.Format("Id ({0}).", Id));
            stb.AppendLine(string.Format("Type ({0}).", Type));
            stb.AppendLine(string.Format("UserFault ({0}).", UserFault));
            stb.AppendLine(string.Format("Error ({0}).", Error));
            stb.AppendLine(string.Format("Detail ({0}).", Detail));

            return stb.ToString();
        }

        /// <summary>
        /// Uses the parameterless base constructor, so Message is the default text rather than the
        /// formatted fault summary.
        /// </summary>
        public FaultDetailException(int id, int type, bool userFault, string error, string detail)
        {
            Id = id;
            Type = type;
            UserFault = userFault;
            Error = error;
            Detail = detail;
        }

    }
}
