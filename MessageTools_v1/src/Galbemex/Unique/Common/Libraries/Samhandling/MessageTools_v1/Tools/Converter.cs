using System;
using System.Text;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using System.Globalization;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools {
    /// <summary>
    /// Offers methods to convert different types to others
    /// </summary>
    public class Converter {

        #region Declarations

        // Dateformatter for converting dates to serialized date
        // Timestruct initiated after clarions 28/12/1800 - the first day after 27/12/1800
        private static readonly DateTime _dateTimeRef = new DateTime(1800, 12, 28);

        #endregion

        /// <summary>
        /// Converts a clarion date to Microsoft's DateTime object
        /// </summary>
        /// <param name="clarionDate"></param>
        /// <returns></returns>
        public static DateTime ConvertClarionToMicrosoftDate(int clarionDate) {
            try {
                // Days are counted from the Clarion reference date. For example, 1 gives 29 Dec
                // 1800 and 36524 gives 28 Dec 1900. A negative count moves earlier instead of
                // failing.
                TimeSpan dateDiff = new TimeSpan(clarionDate, 0, 0, 0);
                return _dateTimeRef + dateDiff;
            }
            catch (ArgumentOutOfRangeException) {
                // Only an overflow past DateTime's range reaches this catch, and it is rethrown as
                // a plain Exception.
                throw new Exception(string.Format("Kan ikke konvertere Clarion dato [{0}] til DateTime", clarionDate));
            }
        }

        /// <summary>
        /// Converts a "normal" date object to a clarion date (int)
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static int ConvertMicrosoftToClarionDate(DateTime date) {
            // This is the inverse of the conversion above, and the time of day is dropped. For
            // example, 29 Dec 1800 15:00 gives 1.
            return (date - _dateTimeRef).Days;
        }

        /// <summary>
        /// Removes whitespaces and "-" from ssn
        /// </summary>
        /// <param name="fodselsnummer"></param>
        /// <returns></returns>
        public static string CleanUpFodselsnummer(string fodselsnummer) {
            if (string.IsNullOrEmpty(fodselsnummer)){
                return fodselsnummer;
            }

            return fodselsnummer.Replace(" ", "").Replace("-", "");
        }


        public static string ToDateOfBirth(string fodselsnummer, string format) {
            return ToDateOfBirth(fodselsnummer).ToString(format);
        }

        /// <summary>
        /// Extracts birtdate from SSN (Excludes H and D number - only SSN)
        /// </summary>
        /// <param name="fodselsnummer"></param>
        public static DateTime? GetBirthDateFromFNummer(string fodselsnummer) {

            DateTime? rv = null;

            bool centuryFound = true;
            // The input must be at least 9 characters of digits in ddMMyy plus individnummer
            // order. Otherwise Substring or int.Parse throws, because this method does not
            // validate first.
            string individnummer = fodselsnummer.Substring(6, 3);
            string fodselsaar = fodselsnummer.Substring(4, 2);
            int year = int.Parse(fodselsaar);
            int individ = int.Parse(individnummer);

            string prefix = string.Empty;

            // Use intervals to extract prefix and verify ssn
            if (individ >= 500 && individ <= 749 && year > 54) {
                prefix = "18" + fodselsaar;
            }
            else if (individ >= 0 && individ <= 499) {
                prefix = "19" + fodselsaar;
            }
            else if (individ >= 900 && individ <= 999 && year > 39) {
                prefix = "19" + fodselsaar;
            }
            else if (individ >= 500 && individ <= 999 && year < 40) {
                prefix = "20" + fodselsaar;
            }
            else {
                centuryFound = false;
            }

            if (centuryFound) {

                string day = fodselsnummer.Substring(0, 2);
                string month = fodselsnummer.Substring(2, 2);

                // We need the birthdate to be parseble - this must be done with the ParseExact to avoid
                // incorrect parsing to the prefered dot/slash culture formatting
                string extractedBirthdate = prefix + month + day;

                DateTime birthDate;
                // The date is parsed with the invariant culture and an exact pattern, so an
                // impossible day or month such as 310299 gives null instead of throwing.
                if (DateTime.TryParseExact(extractedBirthdate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out birthDate)) {
                    rv = birthDate;
                }
            }

            return rv;
        }


        /// <summary>
        /// Converts a social secrity number to date of birth
        /// </summary>
        /// <param name="fodselsnummer"></param>
        /// <returns></returns>
        public static DateTime ToDateOfBirth(string fodselsnummer) {

            // Need to convert H and D number to SSN before parsing is done because of the
            // chgange in the individual/birthdate mix from SSN
            try {
                // D and H numbers are rewritten into date form first. Otherwise their shifted day
                // or month digits would not parse as a date.
                fodselsnummer = ToFodselsnummer(fodselsnummer);
            }
            catch (SSNNegativeAppRecException notValidSSNException) {
                throw new DateConvertionException(string.Format("Kan ikke konvertere ugyldig fødselsnummer/H-nummer/D-nummer [{0}] til fødselsdato", fodselsnummer), notValidSSNException);
            }
            
            DateTime? rv = GetBirthDateFromFNummer(fodselsnummer);
            // The HasValue check and the null check test the same condition.
            if (!rv.HasValue || rv == null) {
                var fodselsaar = fodselsnummer.Substring(4, 2);
                var individnummer = fodselsnummer.Substring(6, 3);
                throw new SSNNegativeAppRecException(string.Format("Kan ikke konvertere fødselsnummer til fødselsdato.  Individnummer [{0}] med fødselsår [{1}] i fødselsnummer [{2}] er ugyldig", individnummer, fodselsaar, fodselsnummer));
            }

            return rv.Value;
        }

        /// <summary>
        /// Compiles fodselsdato and personnummer to fodselsnummer
        /// </summary>
        /// <param name="fodselsdato"></param>
        /// <param name="personnummer"></param>
        /// <returns></returns>
        public static string ToFodselsnummer(string fodselsdato, string personnummer, bool validate) {

            // An empty part returns null rather than throwing, even when validate is true.
            if (String.IsNullOrEmpty(fodselsdato) || String.IsNullOrEmpty(personnummer)){
                return null;
            }

            var fnr = fodselsdato.Trim() + personnummer.Trim();

            // When validate is true, the value passes if it is any one of a fødselsnummer,
            // H-nummer or D-nummer.
            if (validate && !Validator.IsFodselsnummer(fnr) && !Validator.IsHnummer(fnr) && !Validator.IsDnummer(fnr)) {
                throw new SSNNegativeAppRecException(String.Format("Fødselsdato [{0}] og personnummer [{1}] kan ikke konverteres til gyldig fødselsnummer/H-nummer/D-nummer", fodselsdato, personnummer));
            }

            return fnr;
        }

        /// <summary>
        /// Converts a DateTime object to a string with the format (DDMMYY)
        /// </summary>
        /// <param name="dateOfBirth"></param>
        /// <returns></returns>
        public static string ToDateOfBirth(DateTime dateOfBirth) {
            return ToDateOfBirth(dateOfBirth, "ddMMyy");
        }

        /// <summary>
        /// This returns the first two digits of a four-digit year. For example, 1986 gives "19".
        /// </summary>
        public static string ToDateCentury(DateTime date) {
            return date.Year.ToString().Substring(0, 2);
        }

        /// <summary>
        /// Extracts century from PID string
        /// </summary>
        /// <param name="fodselsnummer"></param>
        /// <returns></returns>
        public static string ToDateCentury(string fodselsnummer) {
            return ToDateCentury(ToDateOfBirth(fodselsnummer));
        }

        /// <summary>
        /// Converts a date of birth datetime to a specified format
        /// </summary>
        /// <param name="dateOfBirth">DateTime object representing birth date</param>
        /// <param name="format">Formatstring to convert the date to (i.e. yyMMdd for 861113)</param>
        /// <returns></returns>
        public static string ToDateOfBirth(DateTime dateOfBirth, string format) {
            return dateOfBirth.ToString(format);
        }


        /// <summary>
        /// Converts a H/D-number to fodselsnummer
        /// </summary>
        /// <param name="fodselsnummer"></param>
        /// <returns></returns>
        public static string ToFodselsnummer(string fodselsnummer) {
            fodselsnummer = CleanUpFodselsnummer(fodselsnummer);

            StringBuilder sb = new StringBuilder(fodselsnummer);

            // A value that is already a valid fødselsnummer is returned cleaned but otherwise
            // unchanged.
            if (Validator.IsFodselsnummer(fodselsnummer)) {
                return fodselsnummer;
            }

            if (Validator.IsDnummer(fodselsnummer)) {

                // 1. D-nummerverket starter på 40 pga MB brukte 0-3 i toppen falt bort.
                //    Må derfor trekke fra 4 i toppen for å få tilgang til første siffer i fødselsdato
                int firstLetter = Int32.Parse(sb[0].ToString());
                // Only the first digit is shifted. For example, D-nummer 41… becomes 01…, which
                // restores the day of month.
                firstLetter -= 4;
                sb.Replace(sb[0], Char.Parse(firstLetter.ToString()), 0, 1);

            }
            else if (Validator.IsHnummer(fodselsnummer)) {

                // 2. Tilsvarende for H-nummer, trekker 4
                int fourthLetter = Int32.Parse(sb[2].ToString());
                // The third digit, which is the first month digit, is shifted back by 4. For
                // example, 0151… becomes 0111….
                fourthLetter -= 4;
                sb.Replace(sb[2], Char.Parse(fourthLetter.ToString()), 2, 1);

            }
            else if (Validator.IsValidNumberOfDigits(fodselsnummer, 11)) {

                // 3. Returnerer den slik at den eksisterende valideringen i serializeren kan fange feilen senere i kjeden (usannsynlig at det kommer hit)
                return fodselsnummer;

            }
            else {

                // 4. Kaster exception ut om det er ikke D-, H-, eller fødselsnummer
                throw new SSNNegativeAppRecException(String.Format("Kan ikke konvertere ugyldig fødselsnummer/D-nummer/H-nummer [{0}] til gyldig fødselsnummer", fodselsnummer));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Converts birthdate and personNumber to valid socialsecurity number (SSN)
        /// </summary>
        /// <param name="dateOfBirth"></param>
        /// <param name="personNumber"></param>
        /// <returns></returns>
        public static string ToFodselsnummer(DateTime dateOfBirth, string personNumber) {
            try {
                // The date is formatted as ddMMyy, so the personnummer should be the remaining
                // five digits.
                return ToFodselsnummer(ToDateOfBirth(dateOfBirth) + personNumber);
            }
            catch (SSNNegativeAppRecException) {
                throw new SSNNegativeAppRecException(String.Format("Fødselsdato [{0}] og personnummer [{1}] lager ikke ett gyldig fødselsnummer", dateOfBirth.ToShortDateString(), personNumber));
            }
        }

        /// <summary>
        /// Indicates the type of identification token based on the supplied identifier
        /// </summary>
        /// <param name="fodselsnummer"></param>
        /// <returns></returns>
        public static string ToTypeOfId(String fodselsnummer) {
            // The checks run in order, and the first match wins. A value that matches none of them
            // gives null.
            string typeOfID = null;

            if (Validator.IsFodselsnummer(fodselsnummer)) {
                typeOfID = "F";
            }
            else if (Validator.IsHnummer(fodselsnummer)) {
                typeOfID = "H";
            }
            else if (Validator.IsDnummer(fodselsnummer)) {
                typeOfID = "D";
            }
            else if (Validator.IsFHnummer(fodselsnummer)) {
                typeOfID = "FH";
            }
           
            return typeOfID;
        }
        public static string ToFodselsnummerWithoutValidation(DateTime birth, string pnr) {
            // This is a plain concatenation. No H or D conversion and no checksum check is done.
            return ToDateOfBirth(birth) + pnr;
        }
    }
}
