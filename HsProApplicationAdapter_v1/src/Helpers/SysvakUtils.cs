/*
 * Reads a Sysvak code-list response from a stream and turns every Vaksine element in its
 * namespace, at any depth, into an ImportedVaccine. The list comes back empty when none match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Helpers
{
    public class SysvakUtils
    {
        public static IList<ImportedVaccine> GetImportedVaccines(Stream sysvakResponseXmlStream)
        {
            var xtr = new XmlTextReader(sysvakResponseXmlStream);
            // With no resolver, the reader fetches no external DTDs or entities while loading.
            xtr.XmlResolver = null;
            var xdoc = XDocument.Load(xtr);

            var nsName = @"http://www.kith.no/xmlstds/sysvak/kodeverkresponse/2008-01-01";
            var vaccineValueName = XName.Get("Vaksine", nsName);
            var vaccineElements = xdoc.Descendants(vaccineValueName).ToList();

            IList<ImportedVaccine> importedVaccines = new List<ImportedVaccine>();

            if (vaccineElements.Any())
            {
                foreach (var vaccineElement in vaccineElements)
                {
                    // Each Vaksine element must carry V, S and DN attributes, because a missing
                    // one makes Value throw a NullReferenceException. The constructor takes name,
                    // description, type id, so S ends up in VaccineTypeId.
                    var vaccineValue = vaccineElement.Attribute("V").Value;
                    var vaccineDetailedValue = vaccineElement.Attribute("S").Value;
                    var vaccineDescr = vaccineElement.Attribute("DN").Value;

                    importedVaccines.Add(new ImportedVaccine(vaccineValue, vaccineDescr, vaccineDetailedValue));
                }
            }
            return importedVaccines;
        }
    }
}
