/*
 * Holds one scheduled SMS row read from an IDataRecord. The constructor copies each column into
 * read-only fields. It then fills the "%d%" and "%t%" placeholders in the message text from the
 * Datoen date. Only MobilNr can be changed afterwards.
 */
using System;
using System.Data;
using System.Globalization;
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old {
    internal class SmsMessage {
        private readonly int dato;
        private readonly DateTime? datoen;
        private readonly int fraKlokka;
        private readonly int hostSmsId;
        private readonly int scheduleId;
        private readonly DateTime? sendes;
        private readonly string smsTekst;
        private string mobilNr;
        /// <summary>
        /// The record must have every named column, or GetOrdinal throws.
        /// </summary>
        public SmsMessage(IDataRecord reader) {
            scheduleId = reader.GetInt32(reader.GetOrdinal("ScheduleID"));
            // Datoen and Sendes stay null when the column is DBNull.
            if (!reader.IsDBNull(reader.GetOrdinal("Datoen")))
                datoen = reader.GetDateTime(reader.GetOrdinal("Datoen"));
            if (!reader.IsDBNull(reader.GetOrdinal("Sendes")))
                sendes = reader.GetDateTime(reader.GetOrdinal("Sendes"));
            // GetString throws on DBNull, so MobilNr and SMSTekst must hold values; both are
            // trimmed.
            mobilNr =
                reader.GetString(reader.GetOrdinal("MobilNr")).Trim();
            hostSmsId =
                reader.GetInt32(reader.GetOrdinal("HostSmsId"));
            dato = reader.GetInt32(reader.GetOrdinal("Dato"));
            fraKlokka =
                reader.GetInt32(reader.GetOrdinal("FraKlokka"));
            // This reads the Datoen property, so it must run after datoen is assigned; otherwise
            // the placeholders would never be filled.
            smsTekst =
                GetSmsText(
                    reader.GetString(reader.GetOrdinal("SMSTekst")).
                        Trim(), Datoen);
        }

        public int ScheduleId {
            get { return scheduleId; }
        }

        public DateTime? Datoen {
            get { return datoen; }
        }

        public DateTime? Sendes {
            get { return sendes; }
        }

        public string MobilNr {
            get { return mobilNr; }
            set { mobilNr = value; }
        }

        public int HostSmsId {
            get { return hostSmsId; }
        }

        public string SMSTekst {
            get { return smsTekst; }
        }

        public int Dato {
            get { return dato; }
        }

        public int FraKlokka {
            get { return fraKlokka; }
        }

        /// <summary>
        /// Fills the placeholders in a message text from a date, using Norwegian Bokmål (nb-NO)
        /// formats. "%d%" becomes the month-day pattern ("m") and "%t%" becomes the short time
        /// ("t"). When theTime is null the text is returned unchanged, placeholders included.
        /// Because Replace acts on every match, each occurrence of a placeholder is filled.
        /// </summary>
        public static string GetSmsText(string text, DateTime? theTime) {
            var smsTekst = text;
            // The second argument lets the user's Windows overrides for nb-NO take effect, so the
            // output can differ between machines.
            var dateWriter = new CultureInfo("nb-NO", true).DateTimeFormat;
            if (theTime.HasValue) {
                smsTekst = smsTekst.Replace("%d%", theTime.Value.ToString("m", dateWriter));
                smsTekst = smsTekst.Replace("%t%", theTime.Value.ToString("t", dateWriter));
            }
            return smsTekst;
        }
    }
}
