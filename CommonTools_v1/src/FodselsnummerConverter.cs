using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Helper class for converting fødselsdato and personnummer
    /// The class validates all input before converting
    /// All methods are static - to convert it is just to call the ToXXX method with the right number of param
    /// </summary>
    public class FodselsnummerConverter
    {
        private static readonly DateTime _dateTimeRef = new DateTime(1800, 12, 28);
        public static DateTime ConvertClarionToMicrosoftDate(int clarionDate)
        {
            try
            {
                var t = new TimeSpan(clarionDate, 0, 0, 0);
                return _dateTimeRef + t;
            }
            catch(ArgumentOutOfRangeException)
            {
                throw new Exception(string.Format("Kan ikke konvertere Clarion dato [{0}] til DateTime", clarionDate));
            }
        }

        public static int ConvertMicrosoftToClarionDate(DateTime date)
        {
            return (date - _dateTimeRef).Days;

        }

        /// <summary>
        /// Parses a Social Security Number and attempts to extract the birth date.
        /// </summary>
        /// <param name="ssnNumber"></param>
        /// <returns></returns>
        public static DateTime? ParseSsnAndExtractBirthDate(string ssnNumber)
        {
            try
            {
                if (String.IsNullOrEmpty(ssnNumber) || ssnNumber.Length != 11)
                    return null;

                return ToDateOfBirth(ssnNumber);
            }
            catch (FormatException)
            {
                return null;
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
            catch (DateConvertionException)
            {
                return null;
            }
        }

        /// <summary>
        /// Removes nonvalid characters from the fødselsnummer
        /// </summary>
        /// <param name="fodselsnummer"></param>
        /// <returns></returns>
        public static string CleanUpFodselsnummer(string fodselsnummer)
        {
            if (String.IsNullOrEmpty(fodselsnummer))
            {
                return fodselsnummer;
            }

            return fodselsnummer.Replace(" ", "").Replace("-", "");	//Remove spaces and dashes
        }

        /// <summary>
        /// Converts the fodselsnummer to date of birth in given format
        /// </summary>
        /// <param name="fodselsnummer"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string ToDateOfBirth(string fodselsnummer, string format)
        {
            return ToDateOfBirth(fodselsnummer).ToString(format);
        }

        /// <summary>
        /// Converts the fodselsnummer to date of birth
        /// </summary>
        /// <param name="fodselsnummer"></param>
        /// <returns></returns>
        public static DateTime ToDateOfBirth(string fodselsnummer)
        {
            //Convert to fodselsnummer
            try
            {
                fodselsnummer = ToFodselsnummer(fodselsnummer);
            }
            catch (FodselsnummerException fe)
            {
                throw new DateConvertionException(String.Format("Kan ikke konvertere ugyldig fødselsnummer/H-nummer/D-nummer [{0}] til fødselsdato", fodselsnummer), fe);
            }

           
            string individnummer = fodselsnummer.Substring(6, 3);
            string fodslesaar = fodselsnummer.Substring(4, 2);
            int fodselsaar_int = Int32.Parse(fodslesaar);
            int individnummer_int = Int32.Parse(individnummer);
            string year;

            //    500-749 og fodselsaar 54-99
            if (individnummer_int >= 500 && individnummer_int <= 749 && fodselsaar_int >= 54)
            {
                year = "18" + fodslesaar;
            }

            //    0-499
            else if (individnummer_int >= 0 && individnummer_int <= 499 )
            {
                year = "19" + fodslesaar;
            }

            //900-999 og fodselsaar 40-99
            else if (individnummer_int >= 900 && individnummer_int <= 999 && fodselsaar_int >= 40)
            {
                year = "19" + fodslesaar;
            }

            //500 tos 999 og fodselsaar 00-39
            else if (individnummer_int >= 500 && individnummer_int <= 999 && fodselsaar_int < 40)
            {
              year = "20" + fodslesaar;
            }
            else
            {
                if (fodselsnummer.Length == 11)
                {
                    int year2 = Int32.Parse(fodselsnummer.Substring(4, 2));
                    int current_year = DateTime.Now.Year;
                    int current_year_short = current_year % 100;
                    int current_year_century = current_year - current_year_short;
                    year2 = year2 + (year2 > current_year_short ? current_year_century - 100 : current_year_century);
                        return new DateTime(year2, Int32.Parse(fodselsnummer.Substring(2,2)), Int32.Parse(fodselsnummer.Substring(0,2)));
                }
                throw new FodselsnummerException(String.Format("Kan ikke konvertere fødselsnummer til fødselsdato.  Individnummer [{0}] med fødselsår [{1}] i fødselsnummer [{2}] er ugyldig", individnummer, fodslesaar, fodselsnummer));
            }

            string day = fodselsnummer.Substring(0, 2);
            string month = fodselsnummer.Substring(2, 2);

           return new DateTime(Int32.Parse(year), Int32.Parse(month), Int32.Parse(day));	
        }

        /// <summary>
        /// Converts fodselsdato and personnummer appended together in one string to a ordinary fødselsdato_
        /// </summary>
        /// <param name="personnummer"></param>
        /// <param name="fodselsdato"></param>
        /// <param name="validate"></param>
        /// <returns></returns>
        public static string ToFodselsnummer(string fodselsdato, string personnummer, bool validate)
        {
            if (String.IsNullOrEmpty(fodselsdato) || String.IsNullOrEmpty(personnummer))
                return null;

            //Obtain the fodslenummer
            var fodselsnummer = fodselsdato.Trim() + personnummer.Trim();

            if (validate)
            {
                //Check if valid fodselsnummer was formed
                if (!FodselsnummerValidator.IsFodselsnummer(fodselsnummer) &&
                    !FodselsnummerValidator.IsHnummer(fodselsnummer) &&
                    !FodselsnummerValidator.IsDnummer(fodselsnummer))
                {
                    throw new FodselsnummerException(
                        String.Format(
                            "Fødselsdato [{0}] og personnummer [{1}] kan ikke konverteres til gyldig fødselsnummer/H-nummer/D-nummer"
                            , fodselsdato, personnummer));
                }
            }
            return fodselsnummer;
        }


        /// <summary>
        /// Converts the dateOfBirth to fodselsdato (valid fodselsnummer)
        /// </summary>
        /// <param name="dateOfBirth"></param>
        /// <returns></returns>
        public static string ToDateOfBirth(DateTime dateOfBirth)
        {
            return ToDateOfBirth(dateOfBirth, "ddMMyy");
        }

        /// <summary>
        /// Converts the date to century (19/20)
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToDateCentury(DateTime date)
        {
            return date.Year.ToString().Substring(0, 2);
        }

        /// <summary>
        /// Converts the fodselsnummer to century (19/20)
        /// </summary>
        /// <param name="fodselsnummer"></param>
        /// <returns></returns>
        public static string ToDateCentury(string fodselsnummer)
        {
            return ToDateCentury(ToDateOfBirth(fodselsnummer));
        }

        /// <summary>
        /// Converts the dateOfBirth to fodselsdato (valid fodselsnummer)
        /// </summary>
        /// <param name="dateOfBirth"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string ToDateOfBirth(DateTime dateOfBirth, string format)
        {
            return dateOfBirth.ToString(format);
        }

        /// <summary>
        /// Converts the fodselsnummer to fodselsnummer (argh!!)
        /// Checks if it is fodselsnummer first and return it
        /// Converts the fodselsnummer from dnr/hnr to fødselsnummer if needed
        /// </summary>
        /// <param name="fodselsnummer"></param>
        /// <returns></returns>
        public static string ToFodselsnummer(string fodselsnummer)
        {

            //Remove space (dnr/hnr/fnr might use space as separator)
            fodselsnummer = CleanUpFodselsnummer(fodselsnummer);

            //Setup string builder
            var sb = new System.Text.StringBuilder(fodselsnummer);

            //Check what kind of person number it is - then convert it to fodselsnummer
            //(a D- or H-number has check digits of its own, so it is converted before an ordinary one is returned)
            int temp;
            if (FodselsnummerValidator.IsDnummer(fodselsnummer))
            {
                // Convert from Dnr to Fnr
                //Convert first number
                temp = Int32.Parse(sb[0].ToString());
                temp -= 4;
                sb.Replace(sb[0], Char.Parse(temp.ToString()), 0, 1);
            }
            else
            {
                if (FodselsnummerValidator.IsHnummer(fodselsnummer))
                {
                    // Convert from Hnr to Fnr
                    //Convert third number
                    temp = Int32.Parse(sb[2].ToString());
                    temp -= 4;
                    sb.Replace(sb[2], Char.Parse(temp.ToString()), 2, 1);
                }
                else
                {
                    //A fodselsnummer, or just a 11 digit nummer, return it
                    if (FodselsnummerValidator.IsElevenDigitNumber(fodselsnummer))
                    {
                        return fodselsnummer;
                    }
                    //Unable to convert to fodselsnummer - throw exception

                    throw new FodselsnummerException(String.Format("Kan ikke konvertere ugyldig fødselsnummer/D-nummer/H-nummer [{0}] til gyldig fødselsnummer", fodselsnummer));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Composes a fodselsnummer out of a date of birth and a personnummer
        /// </summary>
        /// <param name="dateOfBirth"></param>
        /// <param name="personNumber"></param>
        /// <returns></returns>
        public static string ToFodselsnummer(DateTime dateOfBirth, string personNumber)
        {
            try
            {
                return ToFodselsnummer((ToDateOfBirth(dateOfBirth)) + personNumber);
            }
            catch (FodselsnummerException)
            {

                throw new FodselsnummerException(String.Format("Fødselsdato [{0}] og personnummer [{1}] lager ikke ett gyldig fødselsnummer", dateOfBirth.ToShortDateString(), personNumber));
            }

        }

        /// <summary>
        /// Converst the fodselsnummer to a type of id (F, D or H)
        /// </summary>
        /// <param name="fodselsnummer"></param>
        /// <returns></returns>
        public static string ToTypeOfId(string fodselsnummer)
        {
            string retString = null;
            if (FodselsnummerValidator.IsFodselsnummer(fodselsnummer))
            {
                retString = "F";
            }
            if (FodselsnummerValidator.IsHnummer(fodselsnummer))
            {
                retString = "H";
            }
            if (FodselsnummerValidator.IsDnummer(fodselsnummer))
            {
                retString = "D";
            }
            return retString;
        }

        public static string ToFodselsnummerWithoutValidation(DateTime birth, string pnr)
        {
            return ToDateOfBirth(birth) + pnr;
        }
    }
}
