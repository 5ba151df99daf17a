/*
 * Reads and writes the shared parts of a message (healthcare professional, person, patient,
 * organisation, identifiers, address and telecom entries) on whatever object the base class
 * currently holds as its target. Each method first fetches that target through GetTarget as the
 * interface it needs, so the caller must already be on a fitting target. The Target* methods hand
 * an existing child to PushTarget. The Add*Target methods create, fill and attach a new child
 * before handing it to PushTarget. AddAddress, AddIdent and AddTeleCom only attach to the current
 * target. Coded values go in through GetCS or GetCV with a code system and come back out through
 * GetCSValue or GetCVValue.
 */
using System.Collections;
using System;
using MessageHandlerTargetingBase = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.MessageHandlerTargetingBase;

using ICommonHandler = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.ICommonHandler;
using ICommonMessage = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.ICommonMessage;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common
{
    /// <summary>
    /// CommonHandler simplifies getting and setting of all other parameters in the classes.
    /// </summary>
    public class CommonHandler : MessageHandlerTargetingBase, ICommonHandler, ICommonMessage
    {
        #region HealthcareProfessional
        #region side-effects-methods
        /// <summary>
        /// Reads the current target as a healthcare-professional parent and passes its existing
        /// HealthcareProfessional child to PushTarget, returning PushTarget's result; no new
        /// element is created here.
        /// </summary>
        public bool TargetHCP()
        {
            Kith.XmlClasses.IHealthcareProfessionalParent hcpP = GetTarget<Kith.XmlClasses.IHealthcareProfessionalParent>();
            return PushTarget(hcpP.HealthcareProfessional);
        }
        #endregion
        #region get-and-set-methods
        /// <summary>
        /// Reads the current target as a healthcare professional, so it belongs after TargetHCP or
        /// AddHCPTarget. Nationality, sex and type become plain strings through GetCSValue, the
        /// role through GetCVValue; names and date of birth are copied as they stand.
        /// </summary>
        public void GetHCP(out string typeHealthcareProfessional, out string roleToPatient, out string familyName, out string middleName, out string givenName, out DateTime? dateOfBirth, out string sex, out string nationality)
        {
            Kith.XmlClasses.IHealthcareProfessional hcp = GetTarget<Kith.XmlClasses.IHealthcareProfessional>();
            nationality = GetCSValue(hcp.Nationality);
            sex = GetCSValue(hcp.Sex);
            dateOfBirth = hcp.DateOfBirth;
            givenName = hcp.GivenName;
            middleName = hcp.MiddleName;
            familyName = hcp.FamilyName;
            roleToPatient = GetCVValue(hcp.RoleToPatient); ;
            typeHealthcareProfessional = GetCSValue(hcp.TypeHealthcareProfessional);
        }
        /// <summary>
        /// Creates a new healthcare professional from the current parent and fills it. It is then
        /// stored as the parent's HealthcareProfessional, replacing any earlier one, and passed to
        /// PushTarget. Type, sex and nationality are coded with GetCS against their code lists, the
        /// role with GetCV.
        /// </summary>
        public void AddHCPTarget(string typeHealthcareProfessional, string roleToPatient, string familyName, string middleName, string givenName, DateTime? dateOfBirth, string sex, string nationality)
        {
            Kith.XmlClasses.IHealthcareProfessionalParent hcpP = GetTarget<Kith.XmlClasses.IHealthcareProfessionalParent>();
            Kith.XmlClasses.IHealthcareProfessional hcp = hcpP.CreateHealthcareProfessional();
            hcp.TypeHealthcareProfessional = GetCS(MessageCodes.MessageCode.KithCode.code_9060_KategoriHelsepersonell, typeHealthcareProfessional);
            hcp.RoleToPatient = GetCV(MessageCodes.MessageCode.KithCode.code_9034_HelsepersonsRollerIForholdTilPasient, roleToPatient);
            // Empty names are stored as null, so "" and null give the same result.
            hcp.FamilyName = string.IsNullOrEmpty(familyName) ? null : familyName;
            hcp.MiddleName = string.IsNullOrEmpty(middleName) ? null : middleName;
            hcp.GivenName = string.IsNullOrEmpty(givenName) ? null : givenName;
            hcp.DateOfBirth = dateOfBirth;
            hcp.Sex = GetCS(MessageCodes.MessageCode.KithCode.code_3101_Kjonn, sex);
            // Nationality is set only for a non-null value, though an empty string still reaches
            // GetCS. Sex, by contrast, goes to GetCS whether or not it is null.
            if (nationality != null)
            {
                hcp.Nationality = GetCS(MessageCodes.MessageCode.KithCode.code_9043_Landkoder, nationality);
            }
            // Attaching the child here is what makes the parent hold the new element; creating it
            // alone does not.
            hcpP.HealthcareProfessional = hcp;
            PushTarget(hcp);
        }
        #endregion
        #endregion
        #region person methods
        #region side-effect-methods
        /// <summary>
        /// Same pattern as TargetHCP, for a person parent's existing Person child.
        /// </summary>
        public bool TargetPerson()
        {
            Kith.XmlClasses.IPersonParent pP = GetTarget<Kith.XmlClasses.IPersonParent>();
            return PushTarget(pP.Person);
        }
        #endregion
        #region get-and-set-methods
        /// <summary>
        /// Reads the current target as a person; sex and nationality go through GetCSValue, the
        /// rest are copied.
        /// </summary>
        public void GetPerson(out string familyName, out string middleName, out string givenName, out DateTime? dateOfBirth, out string sex, out string nationality)
        {
            Kith.XmlClasses.IPerson person = GetTarget<Kith.XmlClasses.IPerson>();
            nationality = GetCSValue(person.Nationality);
            sex = GetCSValue(person.Sex);
            dateOfBirth = person.DateOfBirth;
            givenName = person.GivenName;
            middleName = person.MiddleName;
            familyName = person.FamilyName;
        }

        /// <summary>
        /// Mirrors AddHCPTarget without type and role: it creates a person from the parent, stores
        /// it as the parent's Person (replacing any earlier one) and pushes it.
        /// </summary>
        public void AddPersonTarget(string familyName, string middleName, string givenName, DateTime? dateOfBirth, string sex, string nationality)
        {
            Kith.XmlClasses.IPersonParent pP = GetTarget<Kith.XmlClasses.IPersonParent>();
            Kith.XmlClasses.IPerson person = pP.CreatePerson();
            person.FamilyName = string.IsNullOrEmpty(familyName) ? null : familyName;
            person.MiddleName = string.IsNullOrEmpty(middleName) ? null : middleName;
            person.GivenName = string.IsNullOrEmpty(givenName) ? null : givenName;
            person.DateOfBirth = dateOfBirth;
            person.Sex = GetCS(MessageCodes.MessageCode.KithCode.code_3101_Kjonn, sex);
            if (nationality != null)
            {
                person.Nationality = GetCS(MessageCodes.MessageCode.KithCode.code_9043_Landkoder, nationality);
            }
            pP.Person = person;
            PushTarget(person);
        }
        #endregion
        #endregion
        #region side-effects-methods
        /// <summary>
        /// Passes the patient parent's existing Patient child to PushTarget.
        /// </summary>
        public bool TargetPatient()
        {
            Kith.XmlClasses.IPatientParent pP = GetTarget<Kith.XmlClasses.IPatientParent>();
            return PushTarget(pP.Patient);
        }
        #endregion
        #region Patient methods
        #region get-and-set-methods
        /// <summary>
        /// Reads the target as IPerson, because the patient that AddPatientTarget creates is an
        /// IPerson. It therefore works after TargetPatient or AddPatientTarget.
        /// </summary>
        public void GetPatient(out string familyName, out string middleName, out string givenName, out DateTime? dateOfBirth, out string sex, out string nationality)
        {
            Kith.XmlClasses.IPerson patient = GetTarget<Kith.XmlClasses.IPerson>();
            nationality = GetCSValue(patient.Nationality);
            sex = GetCSValue(patient.Sex);
            dateOfBirth = patient.DateOfBirth;
            givenName = patient.GivenName;
            middleName = patient.MiddleName;
            familyName = patient.FamilyName;
        }
        /// <summary>
        /// Same steps as AddPersonTarget, but the element comes from CreatePatient and is stored as
        /// the parent's Patient.
        /// </summary>
        public void AddPatientTarget(string familyName, string middleName, string givenName, DateTime? dateOfBirth, string sex, string nationality)
        {
            Kith.XmlClasses.IPatientParent pP = GetTarget<Kith.XmlClasses.IPatientParent>();
            Kith.XmlClasses.IPerson patient = pP.CreatePatient();
            patient.FamilyName = string.IsNullOrEmpty(familyName) ? null : familyName;
            patient.MiddleName = string.IsNullOrEmpty(middleName) ? null : middleName;
            patient.GivenName = string.IsNullOrEmpty(givenName) ? null : givenName;
            patient.DateOfBirth = dateOfBirth;
            patient.Sex = GetCS(MessageCodes.MessageCode.KithCode.code_3101_Kjonn, sex);
            if (nationality != null)
            {
                patient.Nationality = GetCS(MessageCodes.MessageCode.KithCode.code_9043_Landkoder, nationality);
            }
            pP.Patient = patient;
            PushTarget(patient);
        }
        #endregion
        #endregion
        #region organisation methods
        #region side-effects-methods
        /// <summary>
        /// Passes the organisation parent's existing OrganisationChild to PushTarget.
        /// </summary>
        public bool TargetOrganisation()
        {
            Kith.XmlClasses.IOrganisationParent oP = GetTarget<Kith.XmlClasses.IOrganisationParent>();
            return PushTarget(oP.OrganisationChild);
        }
        #endregion
        #region get_and_set_methods
        /// <summary>
        /// Reads the current target as an organisation; its type is a CV value, read with
        /// GetCVValue.
        /// </summary>
        public void GetOrganisation(out string organisationName, out string typeOrganisation)
        {
            Kith.XmlClasses.IOrganisation organisation = GetTarget<Kith.XmlClasses.IOrganisation>();
            typeOrganisation = GetCVValue(organisation.TypeOrganisation);
            organisationName = organisation.OrganisationName;
        }
        /// <summary>
        /// Creates an organisation from the parent, codes its type with GetCV, stores it as
        /// OrganisationChild (replacing any earlier one) and pushes it. Unlike the person methods,
        /// an empty name is stored as given.
        /// </summary>
        public void AddOrganisationTarget(string organisationName, string typeOrganisation)
        {
            Kith.XmlClasses.IOrganisationParent oP = GetTarget<Kith.XmlClasses.IOrganisationParent>();
            Kith.XmlClasses.IOrganisation legalEntity = oP.CreateOrganisation();
            legalEntity.TypeOrganisation = GetCV(MessageCodes.MessageCode.KithCode.code_9040_HelsevirksomhetType, typeOrganisation);
            legalEntity.OrganisationName = organisationName;
            oP.OrganisationChild = legalEntity;
            PushTarget(legalEntity);
        }
        #endregion
        #endregion
        #region ident
        #region get-and-set-methods
        /// <returns>
        /// IdCollection idList/Ident 0..*
        /// </returns>
        public bool GetNextIdentWithKodeverk(out string id, out string typeId, out string typeIdKodeverk)
        {
            // Outputs start as null, so a false return leaves all three null.
            typeId = null;
            id = null;
            typeIdKodeverk = null;

            Kith.XmlClasses.IIdentCollectionParent icP = GetTarget<Kith.XmlClasses.IIdentCollectionParent>();
            // The parent's enumerator is passed by ref to GetNext together with the collection. A
            // null result is taken to mean there is no further ident, which ends a caller's loop
            // such as while (GetNextIdent(out id, out type)).
            IEnumerator enumerator = icP.IdentEnumerator;
            Kith.XmlClasses.IIdent current = GetNext<Kith.XmlClasses.IIdent>(icP.IdentCollection, ref enumerator);
            if (current != null)
            {
                id = current.Id;
                typeId = GetCVValue(current.TypeId);
                // The code system of TypeId is returned alongside its value, so a caller can pass
                // both back into AddIdent.
                typeIdKodeverk = GetCVKodeverk(current.TypeId);
            }
            return (current != null);
        }
        public bool GetNextIdent(out string id, out string typeId)
        {
            // Discards the code system and returns the same result as GetNextIdentWithKodeverk.
            string nouse;
            return GetNextIdentWithKodeverk(out id, out typeId, out nouse);
        }
        /// <summary>
        /// IdCollection idList/Ident 0..*
        /// Will not clear the current list of Idents
        /// The identType has to match the given kodeverk by the rules 2 in
        /// ISO06320_2011_Health_informatics_Reference_object_identifier_-_Object_identifier_issuing_entity_definition_tablo
        /// se henviser til kapittel 2.4.1.3 Utstederidentifikasjonssystem (Norsk Helsenett, Versjon 1.2, Dato 2011-07-15)
        /// http://www.nhn.no/Lists/Dokumenter/Kodeverk%20og%20metoder%20for%20utstedelse%20av%20identifikasjonskoder.pdf
        /// </summary>
        public void AddIdent(string id, string typeId, string typeIdKodeverk)
        {
            // Appends to the target's ident collection; the type is coded against the code system
            // the caller supplies rather than a fixed code list.
            Kith.XmlClasses.IIdentCollectionParent icP = GetTarget<Kith.XmlClasses.IIdentCollectionParent>();

            Kith.XmlClasses.IIdent ident = icP.CreateIdent();
            ident.Id = id;
            ident.TypeId = GetCV(typeIdKodeverk, typeId);
            // The collection is created on first use and later calls append, so adding the same id
            // twice gives two entries.
            if (icP.IdentCollection == null)
            {
                icP.IdentCollection = new Felleskomponent1.XmlClasses.IdentCollection();
            }
            icP.IdentCollection.Add(ident);
        }

        /// <summary>
        /// Uses a fixed code system string and codes the type against it.
        /// </summary>
        public void AddPersonIdent(string id, string typeId)
        {
            AddIdent(id, typeId, "2.16.578.1.12.4.1.1.8116");
        }

        /// <summary>
        /// Same as AddPersonIdent but with a different fixed code system string.
        /// </summary>
        public void AddOrgIdent(string id, string typeId)
        {
            AddIdent(id, typeId, "2.16.578.1.12.4.1.1.9051");
        }
        #endregion
        #endregion
        #region address
        #region get-and-set-methods Address
        /// <returns>
        /// Address address/Address 0..1
        /// </returns>
        public bool GetAddress(out string type, out string streetAdr, out string postalCode, out string city, out string postbox, out string county, out string country)
        {
            // All outputs are cleared first, so a missing address returns false with every output
            // null.
            country = null;
            county = null;
            postbox = null;
            city = null;
            postalCode = null;
            streetAdr = null;
            type = null;

            Kith.XmlClasses.IAddressParent aP = GetTarget<Kith.XmlClasses.IAddressParent>();
            // Only whether the parent holds an address decides the return value; its fields may
            // still be null.
            Kith.XmlClasses.IAddress address = aP.Address;
            if (address == null)
            {
                return false;
            }
            type = GetCSValue(address.Type);
            streetAdr = address.StreetAdr;
            postalCode = address.PostalCode;
            city = address.City;
            postbox = address.Postbox;
            county = GetCSValue(address.County);
            country = GetCSValue(address.Country);
            return true;
        }
        /// <summary>
        /// Creates an address, fills it and stores it as the parent's Address, replacing any
        /// earlier one. It is not passed to PushTarget, so the target stays on the parent. Empty
        /// text fields become null, while type, county and country are coded with GetCS even when
        /// null.
        /// </summary>
        public void AddAddress(string type, string streetAdr, string postalCode, string city, string postbox, string county, string country)
        {
            Kith.XmlClasses.IAddressParent aP = GetTarget<Kith.XmlClasses.IAddressParent>();
            Kith.XmlClasses.IAddress address = aP.CreateAddress();
            address.Type = GetCS(MessageCodes.MessageCode.KithCode.code_3401_Adressetype, type);
            address.StreetAdr = string.IsNullOrEmpty(streetAdr) ? null : streetAdr;
            address.PostalCode = string.IsNullOrEmpty(postalCode) ? null : postalCode;
            address.City = string.IsNullOrEmpty(city) ? null : city;
            address.Postbox = string.IsNullOrEmpty(postbox) ? null : postbox;
            address.County = GetCS(MessageCodes.MessageCode.KithCode.code_3402_Kommunenummer, county);
            address.Country = GetCS(MessageCodes.MessageCode.KithCode.code_9043_Landkoder, country);
            aP.Address = address;
        }
        #endregion
        #region get-and-set-methods TeleCom
        /// <param name="urlPrefix">tel, fax or mailto</param>
        /// <returns>
        /// IEnumerable TeleCom telecom/TeleCom 0..*
        /// </returns>
        public bool GetNextTeleCom(out string typeTelecom, out string teleAddress, out string urlPrefix)
        {
            typeTelecom = null;
            teleAddress = null;
            urlPrefix = null;
            // Same enumeration pattern as GetNextIdentWithKodeverk, over the telecom collection.
            Kith.XmlClasses.ITeleComCollectionParent tcP = GetTarget<Kith.XmlClasses.ITeleComCollectionParent>();
            IEnumerator enumerator = tcP.TeleComEnumerator;
            Kith.XmlClasses.ITeleCom current = GetNext<Kith.XmlClasses.ITeleCom>(tcP.TeleComCollection, ref enumerator);
            if (current != null)
            {
                typeTelecom = GetCSValue(current.TypeTelecom);
                // A telecom without an address value still returns true, with only typeTelecom
                // set.
                if (current.TeleAddress != null && current.TeleAddress.V != null)
                {
                    string result = current.TeleAddress.V;
                    // The stored value is split on colons: "tel:12345678" gives urlPrefix "tel"
                    // and teleAddress "12345678". A value with no colon fills only teleAddress and
                    // leaves urlPrefix null. Only the first two parts are used, so for "a:b:c"
                    // teleAddress is "b".
                    string[] eller_telefon_fax_url = result.Split(':');
                    if (eller_telefon_fax_url.Length == 1)
                    {
                        teleAddress = eller_telefon_fax_url[0];
                    }
                    else if (eller_telefon_fax_url.Length > 1)
                    {
                        urlPrefix = eller_telefon_fax_url[0];
                        teleAddress = eller_telefon_fax_url[1];
                    }
                }
            }
            return (current != null);
        }
        public void AddTeleCom(string typeTelecom, string teleAddress, string urlPrefix)
        {
            // An empty or null address ends the call before the prefix is checked, so nothing is
            // added and no exception is raised.
            if (string.IsNullOrEmpty(teleAddress))
            {
                return;
            }
            // The prefix is compared in lower case, so "TEL" is accepted but written with the
            // casing given. Any prefix other than tel, fax or mailto throws
            // MandatoryInformationMissingException before the target is touched.
            switch (urlPrefix.ToLower())
            {
                case "tel":
                case "fax":
                case "mailto":
                    break;
                default:
                    //wrong prefix
                    throw new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions.MandatoryInformationMissingException(
                        "urlPrefix had invalid value in AddTeleCom, urlPrefix: " + urlPrefix);
            }
            Kith.XmlClasses.ITeleComCollectionParent tcP = GetTarget<Kith.XmlClasses.ITeleComCollectionParent>();
            // Created on first use as an ArrayList; later calls append without checking for
            // duplicates.
            if (tcP.TeleComCollection == null)
            {
                tcP.TeleComCollection = new ArrayList();
            }
            Kith.XmlClasses.ITeleCom teleCom = tcP.CreateTeleCom();
            teleCom.TypeTelecom = GetCS(MessageCodes.MessageCode.KithCode.code_9061_TypeTelekommunikasjon, typeTelecom);
            teleCom.TeleAddress = teleCom.CreateUrl();
            // Prefix and address are joined by a colon, the form GetNextTeleCom splits again;
            // "fax" and "12345678" give "fax:12345678".
            teleCom.TeleAddress.V = urlPrefix + ":" + teleAddress;
            tcP.TeleComCollection.Add(teleCom);
        }
        #endregion
        #endregion
    }
}
