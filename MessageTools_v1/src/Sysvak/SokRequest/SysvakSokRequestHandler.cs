using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokRequest.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokRequest.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokRequest
{
    /// <summary>
    /// Every getter and setter works on the single SokRequest root; most of them push it onto
    /// TargetStack, so the stack grows by one entry per call until TargetSokRequest clears it.
    /// </summary>
    public class SysvakSokRequestHandler : SysvakHandlerBase, ISysvakSokRequest
    {
        //  Dokment-handlerens egentlige data
        private readonly XmlClasses.SokRequest _SokRequest;


        #region Creation

        /// <summary>
        /// Opretter et dokument-handler-objekt med tom data (ny dokument)
        /// </summary>
        public SysvakSokRequestHandler()
        {
            _SokRequest = new XmlClasses.SokRequest();
        }

        /// <summary>
        /// Opretter et dokument-handler-objekt med data lest fra den angivne stream.
        /// </summary>
        /// <param name="xmlStream">Stream med xml-repr. af applikasjonskvitteringen</param>
        /// <param name="verifySchema">Om skal der ske validering mod skemaet</param>
        public SysvakSokRequestHandler(Stream xmlStream, bool verifySchema)
        {
            // Deserialization happens first, so that PushSokRequest can throw
            // MandatoryTagMissingException when the stream yields no root.
            _SokRequest =
                DeserializeMessage<XmlClasses.SokRequest>(xmlStream, verifySchema);
            PushSokRequest();
        }

        #endregion

        #region Utiltities


        /// <summary>
        /// Writes the entire buffer regardless of the stream's Position; an existing file is
        /// truncated.
        /// </summary>
        public void WriteToFile(MemoryStream stream, string filename)
        {
            using (FileStream f = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                stream.WriteTo(f);
                f.Flush();
            }
        }


        #endregion

        #region Navigation Utilities

        protected XmlClasses.SokRequest PushSokRequest()
        {
            if (_SokRequest == null)
            { throw new MandatoryTagMissingException(@"SokRequest"); }

            TargetStack.Push(_SokRequest);
            return _SokRequest;
        }

        #endregion


        #region SysvakHandlerBase

        protected override object RootNode
        {
            get
            {
                return _SokRequest;
            }
        }

        /// <summary>
        /// A new set is built on each access; the resolver lets includes and imports be loaded from
        /// embedded resources instead of from disk or network.
        /// </summary>
        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                schemaSet.XmlResolver = new XmlResourceResolver();
                schemaSet.Add(Namespaces.SysvakSokRequest_v10_2008_01_01.schema);
                return schemaSet;
            }
        }

        protected override string SerializeToNamespace
        {
            get
            {
                // Must match the schema's target namespace, or validation of serialized output
                // fails.
                return "http://www.kith.no/xmlstds/sysvak/sokrequest/2008-01-01";
            }
        }

        /// <summary>
        /// Null means no XSLT view exists for this message type.
        /// </summary>
        protected override string XsltResourceName()
        {
            return null;
        }

        protected override string SchemaLocation
        {
            get
            {
                return "SokRequest.xsd";
            }
        }

        public override MessageType MessageType
        {
            get
            {
                return MessageType.SYSVAKSOKREQUEST;
            }
        }

        public override MessageVersion MessageVersion
        {
            get
            {
                return MessageVersion.v10;
            }
        }

        #endregion

        
        #region ISysvakSok

        /// <summary>
        /// Flytter navigation til roten av SokRequest-objektet
        /// </summary>
        public void TargetSokRequest()
        {
            // Clearing first leaves the root as the only target.
            TargetStack.Clear();

            if (_SokRequest == null)
            { throw new MandatoryTagMissingException(@"SokRequest"); }

            TargetStack.Push(_SokRequest);
        }


        /// <summary>
        /// Fodselsdato fra. Eksempel på bruk: 
        /// Sokes det på fødsdato-intervallet 21.03.2001 til 01.06.2001, brukes inputparamtere "2001", "3", "21" for Fodt-fra, og
        /// "2001", "6", "1" for Fodt-til.
        /// Lar man month være NULL, vil intervallet overføres til hele året, og man bør da også la dayInMonth være NULL, et da bør
        /// man heller ikke ha angitt fodtTilOgMed.
        /// Lar man dayInMonth være NULL, vil intervallet overføres til en hel måned, og man bør da også la fodtTilOgMed være NULL.
        /// </summary>
        /// <param name="year">År</param>
        /// <param name="month">Md (eller NULL)</param>
        /// <param name="dayInMonth">Dag (eller NULL)</param>
        public void AddFodtFraOgMed(int year, int? month, int? dayInMonth)
        {
            if(_SokRequest == null)
            { throw new MandatoryTagMissingException(@"SokRequest"); }

            IsoDate d = new IsoDate();
            // Throws if year is outside 1000..9999, month outside 1..12 or day outside 1..31; the
            // day is not checked against the month, so 2001, 2, 31 is accepted.
            ToKiTHISODate(year, month, dayInMonth, out d.__YYYY, out d.__MM, out d.__DD);
            _SokRequest.__FodtFraOgMed = d;
        }

        /// <summary>
        /// Fodselsdato til. Eksempel på bruk: 
        /// Sokes det på fødsdato-intervallet 21.03.2001 til 01.06.2001, brukes inputparamtere "2001", "3", "21" for Fodt-fra, og
        /// "2001", "6", "1" for Fodt-til.
        /// Lar man month være NULL, vil intervallet overføres til hele året, og man bør da også la dayInMonth være NULL, et da bør
        /// man heller ikke ha angitt fodtTilOgMed.
        /// Lar man dayInMonth være NULL, vil intervallet overføres til en hel måned, og man bør da også la fodtTilOgMed være NULL.
        /// </summary>
        /// <param name="year">År</param>
        /// <param name="month">Md (eller NULL)</param>
        /// <param name="dayInMonth">Dag (eller NULL)</param>
        public void AddFodtTilOgMed(int year, int? month, int? dayInMonth)
        {
            if (_SokRequest == null)
            { throw new MandatoryTagMissingException(@"SokRequest"); }
            
            IsoDate d = new IsoDate();
            ToKiTHISODate(year, month, dayInMonth, out d.__YYYY, out d.__MM, out d.__DD);
            _SokRequest.__FodtTilOgMed = d;
        }

        /// <summary>
        /// Fodselsdato fra
        /// </summary>
        public bool GetFodtFraOgMed(out int year, out int? month, out int? dayInMonth)
        {
            // Outputs are set before the null check because out parameters must be assigned even
            // when the method throws.
            year = -1;
            month = null;
            dayInMonth = null;

            if (_SokRequest == null)
            { throw new MandatoryTagMissingException(@"SokRequest"); }

            // False means no from-date was given; year then stays -1.
            if (_SokRequest.__FodtFraOgMed == null)
            { return false; }

            IsoDate d = _SokRequest.__FodtFraOgMed;
            FromKiTHISODate(d.__YYYY, d.__MM, d.__DD, out year, out month, out dayInMonth);
            return true;
        }

        /// <summary>
        /// Fodselsdato til
        /// </summary>
        public bool GetFodtTilOgMed(out int year, out int? month, out int? dayInMonth)
        {
            year = -1;
            month = null;
            dayInMonth = null;

            if (_SokRequest == null)
            { throw new MandatoryTagMissingException(@"SokRequest"); }

            // False means no to-date was given; year then stays -1.
            if (_SokRequest.__FodtTilOgMed == null)
            { return false; }

            IsoDate d = _SokRequest.__FodtTilOgMed;
            FromKiTHISODate(d.__YYYY, d.__MM, d.__DD, out year, out month, out dayInMonth);
            return true;
        }

        /// <summary>
        /// Definerer de parametre som skal danne grunnlaget for søket
        /// </summary>
        /// <param name="kjonnKode">KJON</param>
        /// <param name="sokOmbytteAvFornavnOgEtternavn">OmbyttAvNavn</param>
        /// <param name="fylkenummer">Fylkenummer</param>
        /// <param name="kommunenummer">Kommunenummer</param>
        /// <param name="bydelnummer">Bydelnummer</param>
        /// <param name="postnummer">Postnummer</param>
        public void AddSokRequestTarget(string kjonnKode, bool? sokOmbytteAvFornavnOgEtternavn, string fylkenummer,
            string kommunenummer, string bydelnummer, string postnummer)
        {
            if (_SokRequest == null)
            {  throw new MandatoryTagMissingException(@"SokRequest"); }

            _SokRequest.__KjonnKode = kjonnKode;
            // Null keeps the value already stored, so the flag cannot be cleared through this
            // method.
            if (sokOmbytteAvFornavnOgEtternavn != null)
            {
                _SokRequest.__SokOmbytteAvFornavnOgEtternavn = sokOmbytteAvFornavnOgEtternavn.Value;
            }
            _SokRequest.__Fylkenummer = fylkenummer;
            _SokRequest.__Kommunenummer = kommunenummer;
            _SokRequest.__Bydelnummer = bydelnummer;
            _SokRequest.__Postnummer = postnummer;

            // Unlike the other Add methods, this one pushes after the fields are set.
            TargetStack.Push(_SokRequest);
        }

        /// <summary>
        /// Henter definisjon av parametre som skal danne grunnlaget for søket
        /// </summary>
        /// <param name="kjonnKode">KJON</param>
        /// <param name="sokOmbytteAvFornavnOgEtternavn">OmbyttAvNavn</param>
        /// <param name="fylkenummer">Fylkenummer</param>
        /// <param name="kommunenummer">Kommunenummer</param>
        /// <param name="bydelnummer">Bydelnummer</param>
        /// <param name="postnummer">Postnummer</param>
        public void GetSokRequest(out string kjonnKode, out bool? sokOmbytteAvFornavnOgEtternavn, out string fylkenummer,
            out string kommunenummer, out string bydelnummer, out string postnummer)
        {
            // There is no null check on _SokRequest here, so a null root gives
            // NullReferenceException rather than MandatoryTagMissingException.
            kjonnKode = _SokRequest.__KjonnKode;
            // Never returns null; when the field was never set, the result is the field's default
            // value.
            sokOmbytteAvFornavnOgEtternavn = (bool?)_SokRequest.__SokOmbytteAvFornavnOgEtternavn;
            fylkenummer = _SokRequest.__Fylkenummer;
            kommunenummer = _SokRequest.__Kommunenummer;
            bydelnummer = _SokRequest.__Bydelnummer;
            postnummer = _SokRequest.__Postnummer;
        }

        /// <summary>
        /// Definerer Helseenheten som skal hvor søket utføres. 
        /// </summary>
        /// <param name="id">Id av Inst/person m.fl. organisert i h-reg/p-reg/e-reg</param>
        /// <param name="idType">Id-typen som id-en er av (f eks 11 = fødselsnummer)</param>
        /// <param name="idKodeverk">Kodeverket idType er hentet fra</param>
        public void AddUtfortAvHelseenhet(string id, string idType, string idKodeverk)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            Ident h = new Ident();
            h.Id = id;
            // Argument order is kodeverk first, then type, which is the reverse of this method's
            // parameters.
            h.TypeId = GetCV(idKodeverk, idType);
            r.__UtfortAvHelseenhet = h;
        }

        /// <summary>
        /// Angir Helseenheten som skal hvor søket utføres. 
        /// </summary>
        /// <param name="id">Id av Inst/person m.fl. organisert i h-reg/p-reg/e-reg</param>
        /// <param name="idType">Id-typen som id-en er av (f eks 11 = fødselsnummer)</param>
        /// <param name="idKodeverk">Kodeverket idType er hentet fra</param>
        public void GetUtfortAvHelseenhet(out string id, out string idType, out string idKodeverk)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            Ident h = r.__UtfortAvHelseenhet;
            if (h != null)
            {
                id = h.Id;
                idType = MessageHandlerTargetingBase.GetCVValue(h.TypeId);
                idKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(h.TypeId);
            }
            else
            {
                id = null;
                idType = null;
                idKodeverk = null;
            }
        }

        /// <summary>
        /// Identifikator for klientens ønskede(e) omsorgsperson(er). 
        /// Kan ikke benyttes i kombinasjon med andre søkeparametre. 
        /// Skal være fodselsnummer, D-nummer eller annen Id fra HPR. 
        /// </summary>
        /// <remarks>
        /// Ved hjelp av denne metoden settes følgende CV-verdier:
        /// urn:ikke-spesifisert:Ident = id
        /// urn:oid:2.16.578.1.12.4.1.1.8128:IdType = idType
        /// urn:oid:2.16.578.1.12.4.1.1.8128:IdKodeverk = idKodeverk
        /// </remarks>
        public void AddIdent(string id, string idType, string idKodeverk)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            Ident ii = new Ident();
            ii.Id = id;
            ii.TypeId = GetCV(idKodeverk, idType);
            // Stores into the same field as AddOmsorgspersonIdent, so whichever is called last
            // wins.
            r.__Ident = ii;
        }

        /// <summary>
        /// Identifikator for klientens ønskede(e) omsorgsperson(er). 
        /// Kan ikke benyttes i kombinasjon med andre søkeparametre. 
        /// Skal være fodselsnummer, D-nummer eller annen Id fra HPR.
        /// </summary>
        /// <param name="id">Verdien som benyttes hvis man informerer om ident med IDType = Ident.</param>
        /// <param name="idType">Identtypen som finnes i id</param>
        /// <param name="idKodeverk">Identifiserer kodeverket som IDType refererer til</param>
        public void GetIdent(out string id, out string idType, out string idKodeverk)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            Ident ii = r.__Ident;
            if (ii != null)
            {
                id = ii.Id;
                idType = MessageHandlerTargetingBase.GetCVValue(ii.TypeId);
                idKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(ii.TypeId);
            }
            else
            {
                id = null;
                idType = null;
                idKodeverk = null;
            }
        }

        /// <summary>
        /// Etternavn som søkes på
        /// </summary>
        public void AddEtternavn(string sokOperatorUtvidet, string sokVerdi)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            UtvidetNavnSok n = new UtvidetNavnSok();
            // Enum.Parse is case-sensitive and throws on an unknown name or a null string.
            n.SokOperator = (SokOperatorUtvidet)Enum.Parse(typeof(SokOperatorUtvidet), sokOperatorUtvidet);
            n.__SokVerdi = sokVerdi;

            r.__Etternavn = n;
        }

        /// <summary>
        /// Etternavn som søkes på
        /// </summary>
        public void GetEtternavn(out string sokOperatorUtvidet, out string sokVerdi)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            // Both outputs are null if no Etternavn was set, as in GetIdent.
            UtvidetNavnSok n = r.__Etternavn;
            sokOperatorUtvidet = n != null ? n.__SokOperator.ToString() : null;
            sokVerdi = n != null ? n.__SokVerdi : null;
        }

        /// <summary>
        /// Fornavn som søkes på
        /// </summary>
        public void AddFornavn(string sokOperatorUtvidet, string sokVerdi)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            UtvidetNavnSok n = new UtvidetNavnSok();
            n.SokOperator = (SokOperatorUtvidet)Enum.Parse(typeof(SokOperatorUtvidet), sokOperatorUtvidet);
            n.__SokVerdi = sokVerdi;

            r.__Fornavn = n;
        }

        /// <summary>
        /// Fornavn som søkes på
        /// </summary>
        public void GetFornavn(out string sokOperatorUtvidet, out string sokVerdi)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            // Both outputs are null if no Fornavn was set.
            UtvidetNavnSok n = r.__Fornavn;
            sokOperatorUtvidet = n != null ? n.__SokOperator.ToString() : null;
            sokVerdi = n != null ? n.__SokVerdi : null;
        }
        
        /// <summary>
        /// Mellomnavn som søkes på
        /// </summary>
        public void AddMellomnavn(string sokOperator, string sokVerdi)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            NavnSok n = new NavnSok();
            n.SokOperator = (SokOperator)Enum.Parse(typeof(SokOperator), sokOperator);
            n.__SokVerdi = sokVerdi;

            r.__Mellomnavn = n;
        }

        /// <summary>
        /// Mellomnavn som søkes på
        /// </summary>
        public void GetMellomnavn(out string sokOperator, out string sokVerdi)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            // Both outputs are null if no Mellomnavn was set.
            NavnSok n = r.__Mellomnavn;
            sokOperator = n != null ? n.__SokOperator.ToString() : null;
            sokVerdi = n != null ? n.__SokVerdi : null;
        }

        /// <summary>
        /// Poststednavn som søkes på
        /// </summary>
        public void AddPoststednavn(string sokOperator, string sokVerdi)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            NavnSok n = new NavnSok();
            n.SokOperator = (SokOperator)Enum.Parse(typeof(SokOperator), sokOperator);
            n.__SokVerdi = sokVerdi;

            r.__Poststednavn = n;
        }

        /// <summary>
        /// Poststednavn som søkes på
        /// </summary>
        public void GetPoststednavn(out string sokOperator, out string sokVerdi)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            // Both outputs are null if no Poststednavn was set.
            NavnSok n = r.__Poststednavn;
            sokOperator = n != null ? n.__SokOperator.ToString() : null;
            sokVerdi = n != null ? n.__SokVerdi : null;
        }

        /// <summary>
        /// Identifikator for klientens ønskede(e) omsorgsperson(er). 
        /// Kan ikke benyttes i kombinasjon med andre søkeparametre. 
        /// Skal være fodselsnummer, D-nummer eller annen Id fra HPR. 
        /// </summary>
        /// <remarks>
        /// Ved hjelp av denne metoden settes følgende CV-verdier:
        /// urn:ikke-spesifisert:Ident = id
        /// urn:oid:2.16.578.1.12.4.1.1.8128:IdType = idType
        /// urn:oid:2.16.578.1.12.4.1.1.8128:IdKodeverk = idKodeverk
        /// </remarks>
        public void AddOmsorgspersonIdent(string id, string idType, string idKodeverk)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            Ident ii = new Ident();
            ii.Id = id;
            ii.TypeId = GetCV(idKodeverk, idType);
            // Same field as AddIdent; the two are interchangeable setters.
            r.__Ident = ii;
        }

        /// <summary>
        /// Identifikator for klientens ønskede(e) omsorgsperson(er). 
        /// Kan ikke benyttes i kombinasjon med andre søkeparametre. 
        /// Skal være fodselsnummer, D-nummer eller annen Id fra HPR.
        /// </summary>
        /// <param name="id">Verdien som benyttes hvis man informerer om ident med IDType = Ident.</param>
        /// <param name="idType">Identtypen som finnes i id</param>
        /// <param name="idKodeverk">Identifiserer kodeverket som IDType refererer til</param>
        public void GetOmsorgspersonIdent(out string id, out string idType, out string idKodeverk)
        {
            XmlClasses.SokRequest r = PushSokRequest();

            // Reads the same field as GetIdent.
            Ident ii = r.__Ident;
            if (ii != null)
            {
                id = ii.Id;
                idType = MessageHandlerTargetingBase.GetCVValue(ii.TypeId);
                idKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(ii.TypeId);
            }
            else
            {
                id = null;
                idType = null;
                idKodeverk = null;
            }
        }
        #endregion

        #region Utilities 

        private static void FromKiTHISODate(string yyyy, string mm, string dd, out int year, out int? month, out int? dayInMonth)
        {
            month = null;
            dayInMonth = null;

            DateTime d;
            // Only the first four characters are parsed, so a trailing zone suffix such as "2001Z"
            // is ignored; a string shorter than 4 characters throws ArgumentOutOfRangeException.
            if (!DateTime.TryParseExact(yyyy.Substring(0, 4), "yyyy", null, System.Globalization.DateTimeStyles.None, out d))
            {
                throw new Exception(string.Format("Unable to parse yyyy-parameter. Not a valid gYear ({0}).", yyyy));
            }
            year = d.Year;

            if (!string.IsNullOrEmpty(mm))
            {
                DateTime D;
                // gMonth looks like "--03"; the first four characters drop any zone suffix. A null
                // or empty mm leaves month null.
                if (!DateTime.TryParseExact(mm.Substring(0, 4), "--MM", null, System.Globalization.DateTimeStyles.None, out D))
                {
                    throw new Exception(string.Format("Unable to parse mm-parameter. Not a valid gMonth ({0}).", mm));
                }
                month = D.Month;
            }

            if (!string.IsNullOrEmpty(dd))
            {
                DateTime D;
                // gDay looks like "---21"; the first five characters are parsed. A null or empty
                // dd leaves dayInMonth null.
                if (!DateTime.TryParseExact(dd.Substring(0, 5), "---dd", null, System.Globalization.DateTimeStyles.None, out D))
                {
                    throw new Exception(string.Format("Unable to parse dd-parameter. Not a valid gDay ({0}).", dd));
                }
                dayInMonth = D.Day;
            }
        }

        private static void ToKiTHISODate(int year, int? month, int? dayInMonth, out string yyyy, out string mm, out string dd)
        {
            mm = null;
            dd = null;

            // A four-digit year is required because the "yyyy" pattern and gYear expect exactly
            // four digits here.
            if (year < 1000 || year > 9999)
            {
                throw new Exception(string.Format("Unable to create gYear. Not a valid year ({0}).", year));
            }
            yyyy = new DateTime(year, 1, 1).ToString("yyyy");

            if (month != null && (month < 1 || month > 12))
            {
                throw new Exception(string.Format("Unable to create gMonth. Not a valid month ({0}).", month));
            }
            if (month != null)
            {
                // Year 1 is only a carrier so the month can be formatted; 3 gives "--03".
                mm = new DateTime(1, month.Value, 1).ToString("--MM");
            }

            if (dayInMonth != null && (dayInMonth < 1 || dayInMonth > 31))
            {
                throw new Exception(string.Format("Unable to create gDay. Not a valid day ({0}).", dayInMonth));
            }
            if (dayInMonth != null)
            {
                // January of year 1 is used only for formatting and has 31 days, so any day from 1
                // to 31 is valid; 1 gives "---01".
                dd = new DateTime(1, 1, dayInMonth.Value).ToString("---dd");
            }
        }
        #endregion
    }
}
