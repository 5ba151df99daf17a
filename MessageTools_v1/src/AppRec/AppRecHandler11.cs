using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Schema;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses;

    /// <summary>
    /// Håndterer Apprec-xml meldinger iht. MIG 1.1
    /// </summary>
    public class AppRecHandler11 : MessageHandler, IAppRecHandler
    {
        /// <summary>
        /// Namn på lagringspunktet for target-stacken.
        /// </summary>
        private const string restorePoint = "AppRecHandlerRestorePoint";
        /// <summary>
        /// Referans til toppnoden.
        /// </summary>
        private AppRec _appRec;

        /// <summary>
        /// Enumerator for feilmeldinger.
        /// </summary>
        private IEnumerator _enumError;

        /// <summary>
        /// Falls back to a bare CV that carries only the value when the base lookup throws for any
        /// reason, so unknown codes are kept instead of failing the whole build or read.
        /// </summary>
        protected override CV GetCV(string code, string V)
        {
            try
            {
                return base.GetCV(code, V);
            }
            catch
            {
                CV cv = new CV();
                cv.__V = V;
                return cv;
                }
        }

        /// <summary>
        /// Same fallback as the code-name overload: any failure of the base lookup gives a CV with
        /// only V set.
        /// </summary>
        protected override CV GetCV(MessageCode.KithCode code, string V)
        {
            try
            {
                return base.GetCV(code, V);
            }
            catch
            {
                CV cv = new CV();
                cv.__V = V;
                return cv;
            }
        }

        /// <summary>
        /// Any failure of the base lookup gives a CS with only V set, so a status or type code
        /// outside the known lists is still written.
        /// </summary>
        protected override CS GetCS(MessageCode.KithCode code, string V)
        {
            try
            {
                return base.GetCS(code, V);
            }
            catch
            {
                CS cs = new CS();
                cs.__V = V;
                return cs;
            }
        }

        protected override String XsltResourceName()
        {
            return "Apprec.xslt";
        }

        protected override string SchemaLocation
        {
            get { return "AppRec-v1.1.xsd"; }
        }

        /// <summary>
        /// Konstruktør. Bygger eit instansen på ei eksisterande melding.
        /// </summary>
        /// <param name="xmlStream">Stream med xml</param>
        /// <param name="verifySchema">true,false</param>
        internal AppRecHandler11(Stream xmlStream, bool verifySchema)
        {
            _appRec = DeserializeMessage<AppRec>(xmlStream, verifySchema);
            PushAppRec();
        }

        /// <summary>
        /// Konstruktør. Lagar ein frå botnen av.
        /// </summary>
        internal AppRecHandler11()
        {
            this._appRec = new AppRec();
            PushAppRec();
        }

        /// <summary>
        /// Returnerer XmlSchemaSet med apprec schema og andre tilhørende kith schemaer
        /// </summary>
        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                schemaSet.XmlResolver = new XmlResourceResolver();
                schemaSet.Add(Namespaces.AppRec_v11.schema);
                return schemaSet;
            }
        }

        /// <summary>
        /// Peikar til toppnoden
        /// </summary>
        protected override object RootNode
        {
            get { return _appRec; }
        }

        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/apprec/2012-02-15"; }
        }
        #region IAppRecHandler Members
        /// <summary>
        /// Henter ut status for apprec meldinga. Returnerer feilmelding viss i finst.
        /// </summary>
        public AppRecCommon.Status GetStatus(out string error)
        {
            string msgType
                , MIGVersion
                , softwareName
                , softwareVersion
                , id
                , status;
            DateTime genDate;


            this.GetAppRec(out msgType,
                            out MIGVersion,
                            out softwareName,
                            out softwareVersion,
                            out genDate,
                            out id,
                            out status);
            AppRecCommon.Status retur = AppRecCommon.GetStatusEnum(status);
            StringBuilder stb = new StringBuilder();
            error = null;
            // Error text is only gathered for a status other than Ok; for Ok, error stays null
            // even if errors are present.
            if (retur != AppRecCommon.Status.Ok)
            {
                string w1, w2, w3;
                // The first call's result is not checked: with no errors the text is empty, and
                // the enumerator is reset to null so the loop below also ends at once.
                GetNextError(out w1, out w2, out w3);
                stb.Append(w3);
                // Each further error goes on its own line, so with three errors the text has three
                // lines and two line breaks.
                while (GetNextError(out w1, out w2, out w3))
                {
                    stb.AppendLine();
                    stb.Append(w3);
                }
                error = stb.ToString();
            }
            return retur;
        }

        /// <summary>
        /// Returnerer felt i toppnoden.
        /// </summary>
        /// <param name="msgType">CS VIDHendelseType (8641), V kode med utfyllande term</param>
        /// <param name="MIGVersion">MIG tilhøyrande denne meldinga [string]</param>
        /// <param name="softwareName">Namnet på sendande applikasjon [string]</param>
        /// <param name="softwareVersion">Versjon av sendande applikasjon [string]</param>
        /// <param name="genDate">Tidspunktet applikasjonene generer applikasjonskvittering [datetime]</param>
        /// <param name="id">Unik ID som denne spesifikke applikasjonskvitteringa vert assosiert med. Eigendefinert av sendande applikasjon [string]</param>
        /// <param name="status">CS StatusForMottakAvMelding(8258), V kode med utfyllande term</param>
        public void GetAppRec(out string msgType, out string MIGVersion, out string softwareName, out string softwareVersion, out DateTime genDate
            , out string id, out string status)
        {
            AppRec appRec = PushAppRec();

            // VIDHendelse.MsgType :CS - 35H VIDHendelseType (8641), V kode med utfyllande term.
            msgType = GetCSValue(appRec.__MsgType);
            // MIGVersion :string
            MIGVersion = appRec.__MIGversion;
            // SenderApplicationName :string - Namnet på sendande applikasjon
            softwareName = appRec.__SoftwareName;
            // SenderApplicationVersion : string - Versjon av sendande applikasjon
            softwareVersion = appRec.__SoftwareVersion;
            // GenDate :datetime - Tidspunktet applikasjonene generer applikasjonskvittering.
            genDate = appRec.__GenDate;
            // Id :String - Unik ID som denne spesifikke applikasjonskvitteringa vert assosiert med. Eigendefinert av sendande applikasjon.
            id = appRec.__Id;
            // Status :CS 35B - CS StatusForMottakAvMelding(8258), V kode med utfyllande term
            status = GetCSValue(appRec.__Status);
        }

        /// <summary>
        /// Elementa i denne metoda er påkravde i MIG 1.1
        /// </summary>
        /// <param name="softwareName">Namnet på sendande applikasjon [string]</param>
        /// <param name="softwareVersion">Versjon av sendande applikasjon [string]</param>
        /// <param name="genDate">Tidspunktet applikasjonene generer applikasjonskvittering [datetime]</param>
        /// <param name="status">Verdi fra CS StatusForMottakAvMelding(8258) [string]</param>
        public void AddAppRec(string softwareName, string softwareVersion, DateTime genDate, string status)
        {
            // The top node is created when missing, so this may be called on any handler; existing
            // fields are overwritten but other children such as errors stay.
            if (_appRec == null)
            {
                _appRec = new AppRec();
            }
            AppRec appRec = PushAppRec();

            // VIDHendelse.MsgType :CS - 35H VIDHendelseType (8641), V kode med utfyllande term.
            appRec.__MsgType = this.GetCS(MessageCode.KithCode.code_8279_MeldingensFunksjon, "APPREC");
            // MIGVersion :string
            appRec.__MIGversion = "v1.1 2012-02-15";
            // SenderApplicationName :string - Namnet på sendande applikasjon
            appRec.__SoftwareName = softwareName;
            // SenderApplicationVersion : string - Versjon av sendande applikasjon
            appRec.__SoftwareVersion = softwareVersion;
            // GenDate :datetime - Tidspunktet applikasjonene generer applikasjonskvittering.
            appRec.GenDate = GetDateTime(genDate);
            // Id :String - Unik ID som denne spesifikke applikasjonskvitteringa vert assosiert med. Eigendefinert av sendande applikasjon.
            appRec.__Id = System.Guid.NewGuid().ToString();
            // Status :CS 35B - CS StatusForMottakAvMelding(8258), V kode med utfyllande term
            appRec.__Status = this.GetCS(MessageCode.KithCode.code_8258_StatusForMottakAvMelding, status);
            //Elementa nedafor er påkravde i MIG 1.1
            // Sender
            appRec.__Sender = new Sender();
            //Sender.Role
            appRec.__Sender.__Role = new Role();
            //Kode: PRIM
            appRec.__Sender.__Role.__V = "PRIM";
            //Term: Primærmottaker
            appRec.__Sender.__Role.__DN = "Primærmottaker";
            //Receiver
            appRec.__Receiver = new Receiver();
            //Receiver.Role
            appRec.__Receiver.__Role = new Role();
            //Kode: AVS
            appRec.__Receiver.__Role.__V = "AVS";
            //Term: Avsender
            appRec.__Receiver.__Role.__DN = "Avsender";
        }

        /// <summary>
        /// Returnerer felt for opphavleg melding.
        /// </summary>
        /// <param name="msgType">Opphavleg meldingstype e.g. DIALOG_NAVKONTAKT_V1.1 (MT_DIALOG) [string]</param>
        /// <param name="issueDate">dato for opphavleg melding sendt [datetime]</param>
        /// <param name="id">ID for opphavleg melding sendt</param>
        public void GetOriginalMsgId(out string msgType, out DateTime issueDate, out string id)
        {
            id = null;
            msgType = null;
            AppRec appRec = PushAppRec();
            OriginalMsgId orginalMsg = appRec.__OriginalMsgId;
            // OriginalMsgId is mandatory here; its absence throws instead of returning nulls.
            if (orginalMsg == null)
            {
                throw new MandatoryTagMissingException("OriginalMsgId");
            }
            // Leaves OriginalMsgId as the current target after the call.
            PushTarget(orginalMsg);
            msgType = GetCSValue(orginalMsg.__MsgType);
            issueDate = orginalMsg.__IssueDate;
            id = orginalMsg.__Id;
        }

        /// <summary>
        /// Element i denne metoda er påkravd i MIG 1.1
        /// </summary>
        /// <param name="msgType">Meldingstype for opphavlegmeldinga DIALOG_NAVKONTAKT_V1.1 (MT_DIALOG) [string]</param>
        /// <param name="issueDate">Tidspunktet for opphavlegmeldingen [datetime]</param>
        /// <param name="id">Unik ID til opphavlegmeldinga [string]</param>
        public void AddOriginalMsgId(string msgType, DateTime issueDate, string id)
        {
            AppRec appRec = PushAppRec();
            appRec.__OriginalMsgId = new OriginalMsgId();
            appRec.__OriginalMsgId.__MsgType = GetCS(MessageCode.KithCode.code_8279_MeldingensFunksjon, msgType);
            appRec.__OriginalMsgId.IssueDate = GetDateTime(issueDate);
            appRec.__OriginalMsgId.__Id = id;

        }

        /// <summary>
        /// Henter ut feilmeldingar.Returnerer False viss ingen meir feilmeldingar. Bryt tilbake til start med Reset
        /// </summary>
        /// <param name="error">[CS] V+Definisjon Feilmeldinger fra søknadsgjennomføringsprosessen (8221) , </param>
        /// <param name="errorKodeverk">[CS] Kodeverk Feilmeldinger fra søknadsgjennomføringsprosessen (8221) ,</param>
        public bool GetNextError(out string error, out string errorKodeverk)
        {
            errorKodeverk = null;
            error = null;
            AppRec appRec = PushAppRec();
            if (appRec.__ErrorCollection == null)
            {
                return false;
            }
            // The enumerator is kept in a field across calls so each call returns the next error;
            // it is set to null at the end so the next call starts over from the first error.
            if (_enumError == null)
            {
                _enumError = appRec.__ErrorCollection.GetEnumerator();
            }
            // After the last error this call returns false and the next call begins again from the
            // first.
            if (!_enumError.MoveNext())
            {
                _enumError = null;
                return false;
            }
            error = GetCVValue((CV)_enumError.Current);
            errorKodeverk = GetCVKodeverk((CV)_enumError.Current);

            return true;

        }

        /// <summary>
        /// Henter ut feilmeldingar.Returnerer False viss ingen meir feilmeldingar. Bryt tilbake til start med Reset
        /// </summary>
        /// <param name="error">[CS] V+Definisjon Feilmeldinger fra søknadsgjennomføringsprosessen (8221) , Hvilken feilmelding melding med syntaksfeil er avvist med. Finnes flere feilmeldinger let etter flere forekomster.</param>
        /// <param name="errorKodeverk">[CS] Kodeverk Feilmeldinger fra søknadsgjennomføringsprosessen (8221) , Kilden til feilkoden</param>
        /// <param name="errorDN">[CS] DN  Feilmeldinger fra søknadsgjennomføringsprosessen (8221) , Visningsform av feilmeldingen</param>
        public bool GetNextError(out string error, out string errorKodeverk, out string errorDN)
        {
            errorKodeverk = null;
            error = null;
            errorDN = null;
            AppRec appRec = PushAppRec();
            if (appRec.__ErrorCollection == null)
            {
                return false;
            }
            // Shares the same enumerator field as the two-value overload, so mixing the two
            // overloads continues one single walk through the errors.
            if (_enumError == null)
            {
                _enumError = appRec.__ErrorCollection.GetEnumerator();
            }
            if (!_enumError.MoveNext())
            {
                _enumError = null;
                return false;
            }
            error = GetCVValue((CV)_enumError.Current);
            errorKodeverk = GetCVKodeverk((CV)_enumError.Current);
            errorDN = GetCVDN((CV)_enumError.Current);

            return true;
        }

        /// <summary>
        /// Element i denne metoda er påkravd i MIG 1.1
        /// 
        /// Legg til feilmelding
        /// </summary>
        /// <param name="error">Feilmelding [CS] V+Definisjon Feilmeldinger fra søknadsgjennomføringsprosessen (8221)</param>
        /// <param name="errorKodeverk">Kilden til feilkoden [CS] Kodeverk</param>
        public void AddError(string error, string errorKodeverk)
        {
            AppRec appRec = PushAppRec();
            if (appRec.__ErrorCollection == null)
            {
                appRec.__ErrorCollection = new CVCollection();
            }
            // With no code system given, the error is looked up in list 8221; otherwise the given
            // code system name is used for the lookup.
            if (errorKodeverk == null)
            {
                appRec.__ErrorCollection.Add(GetCV(MessageCode.KithCode.code_8221_FeilmeldingerForApplikasjonskvittering, error));
                return;
            }

            appRec.__ErrorCollection.Add(GetCV(errorKodeverk, error));
        }

        /// <summary>
        /// Henter ut elementa i HCP-elementet.
        /// </summary>
        /// <param name="medSpeciality">Kode for fagomradet. [CS] V+Definisjon  Fagområder (8451)</param>
        /// <param name="inst">true viss Inst elementet er initielt frå ei eksisterande melding, alltid false ellers.</param>
        /// <param name="hcProf">true viss HCProf elementet er initielt frå ei eksisterande melding, alltid false ellers.</param>
        public void GetHCP(out string medSpeciality, out bool inst, out bool hcProf)
        {
            hcProf = false;
            inst = false;
            HCP hcp = GetTarget<HCP>();
            medSpeciality = GetCVValue(hcp.__MedSpeciality);
            if (hcp.__Inst != null)
            {
                inst = true;
            }
            if (hcp.__HCProf != null)
            {
                hcProf = true;
            }
        }

        /// <summary>
        /// Legg til Sender node.
        /// </summary>
        /// <param name="medSpeciality">[CS] V+Definisjon  Fagområder (8451) </param>
        public void AddSender(string medSpeciality)
        {
            AppRec appRec = PushAppRec();
            Sender sender = appRec.__Sender;
            // Assumes AddAppRec has already created Sender; the new HCP replaces any earlier one
            // and becomes the target for AddAddress, AddInst and AddHCProf.
            PushTarget(sender);
            HCP hcp = new HCP();
            hcp.__MedSpeciality = GetCV(MessageCode.KithCode.code_8451_Fagomraade, medSpeciality);
            PushTarget(hcp);
            sender.__HCP = hcp;
        }

        /// <summary>
        /// Legg til Receiver node.
        /// </summary>
        /// <param name="medSpeciality">[CS] V+Definisjon  Fagområder (8451) </param>
        public void AddReceiver(string medSpeciality)
        {
            AppRec appRec = PushAppRec();
            Receiver receiver = appRec.__Receiver;
            // Assumes AddAppRec has already created Receiver; the new HCP replaces any earlier one
            // and becomes the current target.
            PushTarget(receiver);
            HCP hcp = new HCP();
            hcp.__MedSpeciality = GetCV(MessageCode.KithCode.code_8451_Fagomraade, medSpeciality);
            PushTarget(hcp);
            receiver.__HCP = hcp;
        }

        /// <summary>
        /// Henter ut elementa i Address-elementet til HCP elementet.
        /// </summary>
        /// <param name="county">[CS] V+Definisjon  Kommunenummer (3402)</param>
        /// <param name="country">[CS] V+Definisjon  Landkoder (9043)</param>
        /// <param name="streetAdr">Typisk gatenavn/veinavn og husnummer</param>
        /// <param name="cityDistr">[CS] V+Definisjon  Bydeler i Oslo (9018) </param>
        public bool GetAddress(out string type, out string streetAdr, out string postalCode, out string city, out string county
            , out string country, out string cityDistr)
        {
            cityDistr = null;
            country = null;
            county = null;
            city = null;
            postalCode = null;
            streetAdr = null;
            type = null;
            HCP hcp = GetTarget<HCP>();
            Address address = hcp.__Address;
            if (address == null)
            {
                return false;
            }
            type = GetCSValue(address.__Type);
            streetAdr = address.__StreetAdr;
            postalCode = address.__PostalCode;
            city = address.__City;
            county = GetCSValue(address.__County);
            country = GetCSValue(address.__Country);
            cityDistr = GetCSValue(address.__CityDistr);

            return true;
        }

        /// <summary>
        /// Legg til Address-elementet til HCP.
        /// </summary>
        /// <param name="type">[CS] V+Definisjon  Adressetyper (3401) , Code=H, DN=Hjemadresse, Code=PST, DN=Postadresse, Code=WP, DN=Arbeidsplass.</param>
        /// <param name="county">[CS] V+Definisjon  Kommunenummer (3402)</param>
        /// <param name="country">[CS] V+Definisjon  Landkoder (9043)</param>
        /// <param name="streetAdr">Typisk gatenavn/veinavn og husnummer</param>
        public void AddAddress(string type, string streetAdr, string postalCode, string city, string county,
           string country)
        {
            HCP hcp = GetTarget<HCP>();
            if (hcp.__Address == null)
            {
                hcp.__Address = new Address();
            }
            // Each call overwrites the earlier address fields; CityDistr is never set here.
            hcp.__Address.__Type = GetCS(MessageCode.KithCode.code_3401_Adressetype, type);
            hcp.__Address.__StreetAdr = streetAdr;
            hcp.__Address.__PostalCode = postalCode;
            hcp.__Address.__City = city;
            hcp.__Address.__County = GetCS(MessageCode.KithCode.code_3402_Kommunenummer, county);
            hcp.__Address.__Country = GetCS(MessageCode.KithCode.code_9043_Landkoder, country);

        }

        /// <summary>
        /// Henter ut teleadresser til HCP.
        /// </summary>
        public bool GetNextTeleAddress(out string address)
        {
            address = null;
            HCP hcp = GetTarget<HCP>();
            Address addr = hcp.__Address;
            if (addr == null)
            {
                return false;
            }
            // The enumerator lives on the HCP, so repeated calls step through the tele addresses
            // one by one.
            URL tele = GetNext<URL>(addr.__TeleAddressCollection, ref hcp.enumTele);
            if (tele == null)
            {
                return false;
            }
            address = GetURLValue(tele);
            return true;
        }

        /// <summary>
        /// Legg til teleadresser til HCP. 
        /// </summary>
        public void AddTeleAddress(string address)
        {
            HCP hcp = GetTarget<HCP>();
            if (hcp.__Address == null)
            {
                hcp.__Address = new Address();
            }
            if (hcp.__Address.__TeleAddressCollection == null)
            {
                hcp.__Address.__TeleAddressCollection = new URLCollection();
            }
            hcp.__Address.__TeleAddressCollection.Add(MessageHandlerTargetingBase.GetURL(address));
        }

        /// <summary>
        /// Henter ut kategorien for den noverande HCProf-noden.
        /// </summary>
        /// <param name="type">[CS] V+Definisjon  Kategorier (9060) , kategori av helsepersonell</param>
        /// <param name="name">Et tekstbasert navn.</param>
        /// <param name="id">Unik identifikasjon av det som er i målposisjonen.</param>
        /// <param name="typeId">[CS] V+Definisjon  IdTypeForPersoner (8116) , Norsk fødselsnummer Norsk fødselsnummer er det unike nummeret til hver innbygger registrert i Folkeregisteret i Norge. Datafelt: xsd:string 11 siffer</param>
        public void GetHCProf(out string type, out string name, out string id, out string typeId)
        {
            HCProf hcprof = GetTarget<HCProf>();
            type = GetCSValue(hcprof.__Type);
            name = hcprof.__Name;
            id = hcprof.__Id;
            typeId = GetCSValue(hcprof.__TypeId);
        }

        /// <summary>
        /// Legg til kategori i HCP. Må være den siste som blir lagt til.Setter targeten til newly added HCProf.
        /// </summary>
        /// <param name="name">Et tekstbasert navn.</param>
        /// <param name="id">Unik identifikasjon av det som er i målposisjonen.</param>
        /// <param name="type">[CS] V+Definisjon  Kategorier (9060) , kategori av helsepersonell</param>
        /// <param name="typeId">[CS] V+Definisjon  IdTypeForPersoner (8116) , Norsk fødselsnummer Norsk fødselsnummer er det unike nummeret til hver innbygger registrert i Folkeregisteret i Norge. Datafelt: xsd:string 11 siffer</param>
        public void AddHCProf(string type, string name, string id, string typeId)
        {
            // Only one HCProf per HCP; a second call replaces the first and makes the new one the
            // target.
            HCP hcp = GetTarget<HCP>();
            HCProf hcPorf = new HCProf();
            hcPorf.__Type = GetCS(MessageCode.KithCode.code_9060_KategoriHelsepersonell, type);
            hcPorf.__Name = name;
            hcPorf.__Id = id;
            hcPorf.__TypeId = GetCS(MessageCode.KithCode.code_8116_IdTypeForPersoner, typeId);
            PushTarget(hcPorf);
            hcp.__HCProf = hcPorf;

        }

        /// <summary>
        /// Henter ut elementa i Inst.
        /// </summary>
        /// <param name="name">Et tekstbasert navn.</param>
        /// <param name="id">Unik identifikasjon i informasjonssystemet.</param>
        /// <param name="typeId">[CS] V+Definisjon  IdTypeForOrganisatoriskeEnheter (9051)</param>
        public void GetInst(out string name, out string id, out string typeId)
        {
            Inst inst = GetTarget<Inst>();
            name = inst.__Name;
            id = inst.__Id;
            typeId = GetCSValue(inst.__TypeId);
        }

        /// <summary>
        /// Legg til Inst i HCP. Må være den siste som blir lakt til.Setter targeten til newly added Inst.
        /// </summary>
        /// <param name="name">Et tekstbasert navn.</param>
        /// <param name="id">Unik identifikasjon i informasjonssystemet.</param>
        /// <param name="typeId">[CS] V+Definisjon  IdTypeForOrganisatoriskeEnheter (9051)</param>
        public void AddInst(string name, string id, string typeId)
        {
            // Only one Inst per HCP; a second call replaces the first.
            HCP hcp = GetTarget<HCP>();
            Inst inst = new Inst();
            inst.__Name = name;
            inst.__Id = id;
            inst.__TypeId = GetCS(MessageCode.KithCode.code_9051_IdTyperForOrganisatoriskeEnheter, typeId);
            PushTarget(inst);
            hcp.__Inst = inst;

        }

        /// <summary>
        /// Henter ut elementa i Dept for den noverande Dept-noden.
        /// </summary>
        /// <param name="type">Type organisasjonsenhet.</param>
        /// <param name="name">Et tekstbasert navn.</param>
        /// <param name="id">Unik identifikasjon i informasjonssystemet.</param>
        /// <param name="typeId">[CS] V+Definisjon  IdTypeForOrganisatoriskeEnheter (9051)</param>
        public void GetDept(out string type, out string name, out string id, out string typeId)
        {
            Dept dept = GetTarget<Dept>();
            type = GetCSValue(dept.__Type);
            name = dept.__Name;
            id = dept.__Id;
            typeId = GetCSValue(dept.__TypeId);
        }

        /// <summary>
        /// Legg til Dept i Inst. Må være den siste som blir lakt til.Setter targeten til newly added Dept.
        /// </summary>
        /// <param name="type">Vert ikkje nytta.</param>
        /// <param name="name">Et tekstbasert navn.</param>
        /// <param name="id">Unik identifikasjon i informasjonssystemet.</param>
        /// <param name="typeId">[CS] V+Definisjon  IdTypeForOrganisatoriskeEnheter (9051)</param>
        public void AddDept(string type, string name, string id, string typeId)
        {
            Inst inst = GetTarget<Inst>();
            Dept dept = new Dept();
            // Ikke i MIG fra og med versjon 1.2
            dept.__Type = null;
            dept.__Name = name;
            dept.__Id = id;
            dept.__TypeId = GetCS(MessageCode.KithCode.code_9051_IdTyperForOrganisatoriskeEnheter, typeId);
            PushTarget(dept);
            // Departments are appended, so several calls build a list in call order; the new Dept
            // becomes the target, so AddDept again needs the Inst to be found below it.
            if (inst.__DeptCollection == null)
            {
                inst.__DeptCollection = new DeptCollection();
            }
            inst.__DeptCollection.Add(dept);

        }

        /// <summary>
        /// Henter ut elementa i den noverande HCPerson-noden
        /// </summary>
        /// <param name="name">Et tekstbasert navn.</param>
        /// <param name="id">Unik identifikasjon i informasjonssystemet.</param>
        /// <param name="typeId">[CS] V+Definisjon  IdTypeForPersoner (8116)</param>
        public void GetHCPerson(out string name, out string id, out string typeId)
        {
            HCPerson hcPerson = GetTarget<HCPerson>();
            name = hcPerson.__Name;
            id = hcPerson.__Id;
            typeId = GetCSValue(hcPerson.__TypeId);
        }

        /// <summary>
        /// Legg til HCPerson i Inst.Setter targeten til newly added HCPerson.
        /// </summary>
        /// <param name="name">Et tekstbasert navn.</param>
        /// <param name="id">Unik identifikasjon i informasjonssystemet.</param>
        /// <param name="typeId">[CS] V+Definisjon  IdTypeForPersoner (8116)</param>
        public void AddHCPerson(string name, string id, string typeId)
        {
            Inst inst = GetTarget<Inst>();
            HCPerson hcPerson = new HCPerson();
            hcPerson.__Name = name;
            hcPerson.__Id = id;
            hcPerson.__TypeId = GetCS(MessageCode.KithCode.code_8116_IdTypeForPersoner, typeId);
            PushTarget(hcPerson);
            if (inst.__HCPersonCollection == null)
            {
                inst.__HCPersonCollection = new HCPersonCollection();
            }
            inst.__HCPersonCollection.Add(hcPerson);

        }

        /// <summary>
        /// Henter ut AdditionalId-elementa i den noverande node, Inst, Dept eller HCPerson.
        /// </summary>
        /// <param name="id">ID i «enhetira». Det er ikke påkrevd at ID-en er HER-id,den kan hentes fra et annet id-register.</param>
        /// <param name="type">[CS] V+Definisjon  TypeIdentifikasjon (8268)</param>
        public bool GetNextAdditionalId(out string id, out string type)
        {
            type = null;
            id = null;

            // Works on the nearest Inst, Dept or HCPerson on the target stack.
            IAdditionalIdCollectionParent parent = GetTarget<IAdditionalIdCollectionParent>();
            IEnumerator enumId = parent.AdditionalIdEnumerator;
            if (enumId == null)
            {
                return false;
            }
            // At the end the enumerator is reset so the next call starts at the first additional
            // id again.
            if (!enumId.MoveNext())
            {
                enumId.Reset();
                return false;
            }
            AdditionalId addId = (AdditionalId)enumId.Current;
            id = addId.__Id;
            type = GetCSValue(addId.__Type);
            return true;
        }

        /// <summary>
        /// Legg til AdditionalId i den noverande node, Inst Dept, og i HCPerson. 
        /// </summary>
        /// <param name="id">ID i «enhetira». Det er ikke påkrevd at ID-en er HER-id,den kan hentes fra et annet id-register.</param>
        /// <param name="type">[CS] V+Definisjon  TypeIdentifikasjon (8268)</param>
        public void AddAdditionalId(string id, string type)
        {
            IAdditionalIdCollectionParent parent = GetTarget<IAdditionalIdCollectionParent>();
            AdditionalId addId = new AdditionalId();
            addId.__Id = id;
            addId.__Type = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, type);
            if (parent.AdditionalIdCollection == null)
            {
                parent.AdditionalIdCollection = new AdditionalIdCollection();
            }
            parent.AdditionalIdCollection.Add(addId);

        }

        /// <summary>
        /// Forflytt targeten til Sender.
        /// </summary>
        public bool TargetSender()
        {
            AppRec appRec = PushAppRec();
            Sender sender = appRec.__Sender;
            if (sender == null)
            {
                return false;
            }

            // Sender is pushed even when it has no HCP, so after a false return the target is
            // Sender, not HCP.
            PushTarget(sender);
            HCP hcp = sender.__HCP;
            if (hcp == null)
            {
                return false;
            }
            PushTarget(hcp);
            return true;
        }

        /// <summary>
        /// Forflytt targeten til Receiver.
        /// </summary>
        public bool TargetReceiver()
        {
            AppRec appRec = PushAppRec();
            Receiver receiver = appRec.__Receiver;
            if (receiver == null)
            {
                return false;
            }

            // Receiver is pushed even when it has no HCP, so after a false return the target is
            // Receiver, not HCP.
            PushTarget(receiver);
            HCP hcp = receiver.__HCP;
            if (hcp == null)
            {
                return false;
            }
            PushTarget(hcp);
            return true;
        }

        /// <summary>
        /// Forflytt targeten til Inst for den noverande HCP noden.
        /// </summary>
        public bool TargetInst()
        {
            HCP hcp = GetTarget<HCP>();
            Inst inst = hcp.__Inst;
            if (inst == null)
            {
                return false;
            }

            PushTarget(inst);
            return true;
        }

        /// <summary>
        /// Forflytt targeten til HCProf for den noverande HCP noden.
        /// </summary>
        public bool TargetHCProf()
        {
            HCP hcp = GetTarget<HCP>();
            HCProf hcProf = hcp.__HCProf;
            if (hcProf == null)
            {
                return false;
            }

            PushTarget(hcProf);
            return true;
        }

        /// <summary>
        /// Forflytt targeten til neste Dept i den noverande Inst noden. Iterer gjennom enumeratoren.
        /// </summary>
        public bool TargetNextDept()
        {
            // Steps out of the current Dept first so the Inst can be found as the parent before
            // moving to the next one.
            StepOutIfCurrentTargetTypeOf<Dept>();
            Inst inst = GetTarget<Inst>();
            return TargetNext(inst.__DeptCollection, ref inst.enumDept);
        }

        /// <summary>
        /// Forflytt targeten til neste HCPerson i den noverande Inst noden. Iterer gjennom enumeratoren.
        /// </summary>
        public bool TargetNextHCPerson()
        {
            // Steps out of the current HCPerson first so the Inst above it is found.
            StepOutIfCurrentTargetTypeOf<HCPerson>();
            Inst inst = GetTarget<Inst>();
            return TargetNext(inst.__HCPersonCollection, ref inst.enumHCPerson);
        }
        #endregion

        #region IMessage Members

        public MessageType MessageType
        {
            get { return MessageType.APPREC; }
        }

        public MessageVersion MessageVersion
        {
            get { return MessageVersion.v11; }
        }

        /// <summary>
        /// Validation is done by serializing with the validation flag set, as in the sibling handlers.
        /// </summary>
        public void Validate()
        {
            SerializeMessage(true);
        }

        public string ExternalMessageTypeId
        {
            get { return "APPREC"; }
        }

        public DateTime? DateOfBirth
        {
            get { return null; }
        }

        public string MessageId
        {
            get
            {
                // The stack is saved because GetAppRec clears it through PushAppRec; restoring it
                // keeps the caller's current target after reading the id.
                SaveTargetStack(restorePoint);
                string msgType, MIGVersion, softwareName, softwareVersion, id;
                DateTime genDate;
                string status;

                this.GetAppRec(out msgType,
                                out MIGVersion,
                                out softwareName,
                                out softwareVersion,
                                out genDate,
                                out id,
                                out status);
                RestoreTargetStack(restorePoint);
                return id;
            }
        }

        public string RefToParent
        {
            get
            {
                // GetOriginalMsgId throws MandatoryTagMissingException when OriginalMsgId is
                // absent; the stack is then not restored.
                SaveTargetStack(restorePoint);
                string t, id;
                DateTime d;
                GetOriginalMsgId(out t, out d, out id);
                RestoreTargetStack(restorePoint);
                return id;
            }
        }

        public string RefToConversation
        {
            get { return null; }
        }

        public DateTime MessageDate
        {
            get
            {
                SaveTargetStack(restorePoint);
                string msgType, MIGVersion, softwareName, softwareVersion, id, status;
                DateTime genDate;

                GetAppRec(out msgType,
                                out MIGVersion,
                                out softwareName,
                                out softwareVersion,
                                out genDate,
                                out id,
                                out status);
                RestoreTargetStack(restorePoint);
                return genDate;
            }
        }

        public string Personnummer
        {
            get { return null; }
        }

        public string Fodselsnummer
        {
            get { return null; }
        }

        public void SenderTopOrg(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            // The result of TargetSender is not checked; without a Sender or HCP, GetTopOrg works
            // on whatever target is left on the stack.
            TargetSender();
            GetTopOrg(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        public void SenderOrgAndDept(out string nameOrg, out string nameDept)
        {
            SaveTargetStack(restorePoint);
            TargetSender();
            GetOrgAndDept(out nameOrg, out nameDept);
            RestoreTargetStack(restorePoint);
        }

        public void SenderIds(out OrgInst orgInst)
        {
            SaveTargetStack(restorePoint);
            TargetSender();
            orgInst = GetAllOrgIdsFromHCP();
            RestoreTargetStack(restorePoint);
        }

        public void SenderPerson(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            TargetSender();
            GetPerson(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        public void ReceiverTopOrg(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            TargetReceiver();
            GetTopOrg(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        public void ReceiverOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
        {
            SaveTargetStack(restorePoint);
            TargetReceiver();
            GetOrgAndDeptWithHER(out nameOrg, out nameDept, out idDept);
            RestoreTargetStack(restorePoint);
        }

        public void RecipientIds(out OrgInst orgInst, out List<OrgInst> others)
        {
            SaveTargetStack(restorePoint);
            TargetReceiver();
            orgInst = GetAllOrgIdsFromHCP();
            // Always an empty list; only the one receiver organisation is reported.
            others = new List<OrgInst>();
            RestoreTargetStack(restorePoint);
        }

        public void ReceiverPerson(out string name, out string id, out string typeId)
        {
            SaveTargetStack(restorePoint);
            TargetReceiver();
            GetPerson(out name, out id, out typeId);
            RestoreTargetStack(restorePoint);
        }

        public bool Patient(out string name, out DateTime? birthDate)
        {
            name = null;
            birthDate = null;
            return true;
        }
        #endregion

        /// <summary>
        /// Tømmer target-stacken og set toppnoden som target.
        /// </summary>
        private AppRec PushAppRec()
        {
            // Every call clears the whole target stack, so any position set by TargetSender,
            // TargetInst and the like is lost; public getters that use this must save and restore
            // the stack when the caller's position matters.
            TargetStack.Clear();
            if (_appRec == null)
            {
                // Thrown rather than rebuilding the top node, so a handler without a top node
                // fails on every read and write except AddAppRec, which creates it first.
                throw new MandatoryTagMissingException("AppRec");
            }
            TargetStack.Push(_appRec);
            return _appRec;
        }

        /// <summary>
        /// Sjekker om HCP har Inst, viss ikkje avbryt denne. Henter så ut Inst. Viss namn ikkje innehold noko vert
        /// Dept i Inst gjennomgått til ein med namn vert funnen.
        /// </summary>
        protected void GetTopOrg(out string name, out string id, out string typeId)
        {
            name = null;
            id = null;
            typeId = null;
            string fag;
            bool inst, hcProf;
            GetHCP(out fag, out inst, out hcProf);
            if (!inst)
            {
                return;
            }
            TargetInst();
            GetInst(out name, out id, out typeId);
            if (String.IsNullOrEmpty(name))
            {
                // The Dept enumerator is stored on the Inst and may have been left part-way by an
                // earlier walk, so this first loop runs it to the end, which sets it back to the
                // start before the real walk below begins.
                while (TargetNextDept())
                { ; }
                // Walks the departments from the first one and stops at the first with a non-empty
                // name; if none has one, name, id and typeId hold the values of the last
                // department read.
                while (TargetNextDept())
                {
                    string type;
                    GetDept(out type, out name, out  id, out typeId);
                    if (!String.IsNullOrEmpty(name))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Henter Inst og førstereiningsnivå.
        /// </summary>
        protected void GetOrgAndDept(out string nameOrg, out string nameDept)
        {
            nameOrg = null;
            nameDept = null;
            string id = null;
            string typeId = null;
            string fag;
            bool inst, hcProf;
            GetHCP(out fag, out inst, out hcProf);
            if (!inst)
            {
                return;
            }
            TargetInst();
            GetInst(out nameOrg, out id, out typeId);
            // Runs the stored Dept enumerator to the end so that the next call starts again from
            // the first department, whatever an earlier caller left behind.
            while (TargetNextDept())
            { ; }
            // Only the first department is read; a missing department leaves nameDept as null
            // while nameOrg is still filled.
            if (TargetNextDept())
            {
                string type;
                GetDept(out type, out nameDept, out  id, out typeId);
            }
        }

        /// <summary>
        /// Henter Inst og første Dept, og HER ID til denne Dept viss ho finst.
        /// </summary>
        protected void GetOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
        {
            nameOrg = null;
            nameDept = null;
            idDept = null;
            string id = null;
            string typeId = null;
            string fag;
            bool inst, hcProf;
            GetHCP(out fag, out inst, out hcProf);
            if (!inst)
            {
                return;
            }
            TargetInst();
            GetInst(out nameOrg, out id, out typeId);
            // Runs the stored Dept enumerator to the end so that the next call returns the first
            // department.
            while (TargetNextDept())
            { ; }
            if (TargetNextDept())
            {
                string type;
                GetDept(out type, out nameDept, out  idDept, out typeId);
                // When the department's own id is typed HER it is returned at once; otherwise its
                // additional ids are searched for one typed HER.
                if (typeId == "HER")
                {
                    return;
                }
                // Runs the additional-id enumerator to its end, where it is reset, so the search
                // below starts at the first additional id.
                while (GetNextAdditionalId(out idDept, out typeId))
                { ; }
                // If no additional id is typed HER, idDept and typeId are left as null by the
                // final failed call, not as the department's own id.
                while (GetNextAdditionalId(out idDept, out typeId))
                {
                    if (typeId == "HER")
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Henter alle Id til Inst og alle Depts og deres Id.
        /// </summary>
        protected OrgInst GetAllOrgIdsFromHCP()
        {
            string name;
            string id;
            string typeId;
            string fagOmrade;
            bool inst, hcProf;
            GetHCP(out fagOmrade, out inst, out hcProf);
            if (!inst)
            {
                // Returns null, not an empty OrgInst, when the HCP has no Inst.
                return null;
            }
            TargetInst();
            GetInst(out name, out id, out typeId);
            List<Identifier> lstIds = new List<Identifier>();
            // An id is only kept when both the id and its type are present; a half-filled
            // identifier is dropped.
            if (id != null && typeId != null)
            {
                lstIds.Add(new Identifier(id, typeId));
            }
            // Runs the Inst's additional-id enumerator to its end, where it is reset, so the loop
            // below reads every additional id from the first.
            while (GetNextAdditionalId(out id, out typeId))
            { ; }
            while (GetNextAdditionalId(out id, out typeId))
            {
                if (id != null && typeId != null)
                {
                    lstIds.Add(new Identifier(id, typeId));
                }
            }
            OrgIdent orgAdd = new OrgIdent(name, lstIds);
            List<OrgIdent> lstAdd = new List<OrgIdent>();
            // Runs the stored Dept enumerator to the end so the loop below visits every department
            // from the first.
            while (TargetNextDept())
            { ; }
            while (TargetNextDept())
            {
                string type;
                GetDept(out type, out name, out id, out typeId);
                lstIds = new List<Identifier>();
                if (id != null && typeId != null)
                {
                    lstIds.Add(new Identifier(id, typeId));
                }
                // Runs this department's additional-id enumerator to its end, where it is reset,
                // before reading all of them.
                while (GetNextAdditionalId(out id, out typeId))
                { ; }
                while (GetNextAdditionalId(out id, out typeId))
                {
                    if (id != null && typeId != null)
                    {
                        lstIds.Add(new Identifier(id, typeId));
                    }
                }
                lstAdd.Add(new OrgIdent(name, lstIds));
            }
            return new OrgInst(orgAdd, lstAdd);
        }

        /// <summary>
        /// Prøvar å hente person frå HCPerson noden. Viss ikkje Inst finst vert denne henta frå HCProf.
        /// </summary>
        protected void GetPerson(out string name, out string id, out string typeId)
        {
            name = null;
            id = null;
            typeId = null;
            string fagOmrade;
            bool inst, hcProf;
            GetHCP(out fagOmrade, out inst, out hcProf);
            if (inst)
            {
                TargetInst();
                // Runs the stored HCPerson enumerator to the end so the search below starts from
                // the first person.
                while (TargetNextHCPerson())
                { ; }
                // Returns the first person with a non-empty name; if none has one, the out values
                // hold the last person read.
                while (TargetNextHCPerson())
                {
                    GetHCPerson(out name, out id, out typeId);
                    if (!String.IsNullOrEmpty(name))
                    {
                        return;
                    }
                }

            }
            else
            {
                // Without an Inst the person comes from HCProf; if there is no HCProf the person
                // values stay null.
                if (!TargetHCProf())
                {
                    return;
                }
                string type;
                GetHCProf(out type, out name, out id, out typeId);
            }
        }

        /// <summary>
        /// Mappar mot versjonsspesifikke status kode.
        /// </summary>
        public void AddAppRec(string softwareName, string softwareVersion, DateTime genDate, AppRecCommon.AppRecStatus status)
        {
            string k_status = null;
            // Maps to list 8258: ok to 1, avvist to 2, ok with errors in part message to 3; any
            // other value passes a null status.
            switch (status)
            {
                case AppRecCommon.AppRecStatus.ok:
                    k_status = "1";
                    break;
                case AppRecCommon.AppRecStatus.avvist:
                    k_status = "2";
                    break;
                case AppRecCommon.AppRecStatus.ok_feil_i_delmelding:
                    k_status = "3";
                    break;
            }
            AddAppRec(softwareName, softwareVersion, genDate, k_status);
        }

    }
}
