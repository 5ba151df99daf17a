/*
 * Parses an AppRec XML stream once, in the constructor, into three read-only properties. These are
 * the DN texts of every Error element, the OT values of those elements as ints, and the V value of
 * the first Status element that has one. Both elements are matched by name in one fixed namespace,
 * at any depth in the document. Nothing is parsed lazily, so a malformed stream fails when the
 * object is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Xml;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Helpers
{
    public class AppRecUtils
    {
        private readonly int _apprecStatus;
        private readonly IList<string> _apprecErrors;
        private readonly IList<int> _apprecErrorMsgIds;

        public int ApprecStatus
        {
            get { return _apprecStatus; }
        }

        public IList<string> ApprecErrors
        {
            get { return _apprecErrors; }
        }

        public IList<int> ApprecErrorMsgIds
        {
            get { return _apprecErrorMsgIds; }
        }

        public AppRecUtils(Stream apprcXmlStream)
        {
            XmlTextReader oReader = new XmlTextReader(apprcXmlStream);
            // With no resolver, external DTDs and entities that the document references are not
            // fetched; the stream is read from its current position and the constructor does not
            // close it.
            oReader.XmlResolver = null;
            XDocument doc = XDocument.Load(oReader);
            var errnames = XName.Get("Error", "http://www.kith.no/xmlstds/apprec/2004-11-21");
            var errElementList = doc.Descendants(errnames);
            if (errElementList.Any())
            {
                var errors = new List<string>();
                var errMsgIds = new List<int>();
                // DN and OT go into separate lists, so an Error lacking one of them shifts later
                // indexes; for example, Error DN="a" followed by Error DN="b" OT="7" gives texts
                // [a, b] but ids [7].
                foreach (var thisErr in errElementList)
                {
                    var dnAttr = thisErr.Attribute("DN"); //Error description
                    var otAttr = thisErr.Attribute("OT");

                    if (dnAttr != null)
                    {
                        errors.Add(dnAttr.Value);
                    }
                    if (otAttr != null)
                    {
                        // A non-numeric OT throws FormatException out of the constructor.
                        errMsgIds.Add(Convert.ToInt32(otAttr.Value));
                    }
                }
                _apprecErrors = errors;
                _apprecErrorMsgIds = errMsgIds;
            }
            else
            {
                // Both lists are empty, never null, when the document has no Error element.
                _apprecErrors = new List<string>();
                _apprecErrorMsgIds = new List<int>();
            }
            var sName = XName.Get("Status", "http://www.kith.no/xmlstds/apprec/2004-11-21");
            var appRecStatusElementList = doc.Descendants(sName);
            if (appRecStatusElementList.Any())
            {
                // Takes V from the first Status that has it; if Status elements exist but none
                // carries V, First throws InvalidOperationException, and with no Status element at
                // all the status stays 0.
                var vAttr = appRecStatusElementList.Select(appRecStatus => new { XElement = appRecStatus, XAttribute = appRecStatus.Attribute("V") }).Where(e => e.XAttribute != null).Select(e => e.XAttribute.Value).First();
                _apprecStatus = Convert.ToInt32(vAttr);
            }
        }
    }
}
