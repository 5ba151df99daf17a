using System;
using System.Xml;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.Interfaces
{
    /// <summary>
    /// Construct or read a henvisning xml-message complying with the standards
    /// as given by Norsk Helsenett SF.
    /// Reference documents:
    ///  - Xml Meldingsdefinisjon (xml schema document) av 24.11.05 utgitt av 
    ///  Norsk Helsenett SF.
    ///  - Meldingsspesifikasjon-Meldingskonversasjon av 27.06.04 utgitt av 
    ///  MSH Programmet Helsedatamodell og terminologi, KITH AS. 
    /// </summary>
    public interface IHenvisningHandler : IKithMessage
    {
        /// <summary>
        /// Take one step out of the xml tree
        /// </summary>
        void StepOut();
        /// <summary>
        /// Step in to the serviceReport of the message
        /// This can be used for reading or writing
        /// </summary>
        void TargetServReq();
        /// <summary>
        /// Step in to the reg serivceReq of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetReqServ();
        /// <summary>
        /// Step in to the patient of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetPatient();

        /// Step in to the requester of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetRequester();
        /// <summary>
        /// Step in to the serviceProvider of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetServProvider();


        /// <summary>
        /// Step in to the booking of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetBooking();

        /// <summary>
        /// Step in to the hcparty of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetHCP();
        /// <summary>
        /// Step in to the institution of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetInst();
        /// <summary>
        /// Step in to the healthcare professional of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetHCProf();
        /// <summary>
        /// Step in to the next department of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetNextDept();
        /// <summary>
        /// Step in to the next healthcare person of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetNextHCPerson();
        /// <summary>
        /// Step in to the address of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetAddress();

        /// <summary>
        /// Step in to the next patientRelatedHCP of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetNextPatRelHCP();

        /// <summary>
        /// Step in to the next reasonAsText of the message
        /// This can be used for reading or writing.
        /// </summary>
        bool TargetNextReasonAsText();

        /// <summary>
        /// Retreives information from the current instance of the reasonAsText element
        /// </summary>
        /// <param name="heading">narrative heading for the result</param>
        /// <param name="textResultValue">result value</param>
        void GetReasonAsText(out string heading, out string textResultValue);

        /// <summary>
        /// Adds a new reasonAsText element in the xml tree
        /// </summary>
        /// <param name="heading">narrative heading for the result</param>
        /// <param name="textResultValue">result value</param>
        void AddReasonAsTextTarget(string heading, string textResultValue);

        /// <summary>
        /// Step in to the next text code of the message
        /// This can be used for reading or writing
        /// </summary>
        bool GetNextTextCode(out string textCode,out string textCodeKodeverk );

        /// <summary>
        /// Add a new text code element as using current position as the link
        /// </summary>
        void AddTextCode(string textCode, string textCodeKodeverk);
        /// <summary>
        /// Step in to the next diagnosis of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetNextDiagnosis();

        /// <summary>
        /// Get the contents of the current diagnosis element (the concept element)
        /// </summary>
        void GetDiagnosis(out string concept,out string conceptKodeverk );

        /// <summary>
        /// Add a new diagnosis element as using current position as the link
        /// </summary>
        void AddDiagnosisTarget(string concept, string conceptKodeverk);

        /// <summary>
        /// Step in to the next modifier of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetNextModifier();

        /// <summary>
        /// Get contents of current modifier element
        /// </summary>
        void GetModifier(out string name);


        /// <summary>
        /// Add a new modifier element as using current position as the link
        /// </summary>
        void AddModifierTarget(string nameKode, string nameTekst);

        /// <summary>
        /// Get the contents of the current "values" element
        /// Note that this can include more than one value
        /// </summary>
        bool GetNextValue(out string value, out string valueKodeverk);

        /// <summary>
        /// Add a new value- element as a parent of a concept element using current position as
        /// the link
        /// Note that this element can include more than one value
        /// </summary>
        void AddValue(string value, string valueKodeverk);
      
        #region "Msg-func"
        /// <summary>
        /// Gives the type, affiliation, MIGversion, generation date and
        /// message id's for this message.
        /// </summary>
        /// <param name="type">Type of the message (Henvisning/epikrise/konsultasjon etc.)</param>
        /// <param name="msgVersion">Version of the messages' xml schema definition.</param>
        /// <param name="MIGversion">Template version of theMelding implementation guide.</param>
        /// <param name="genDate">Date of message generation.</param>
        /// <param name="msgId">an id, generated by your system, unique to every message you 
        /// send.</param>
        /// <param name="status">Status for this message - is one of: Endelig, Utkast, Kopi, 
        /// kopiUtkast, Uaktuell, Slettet, Feilsendt</param>
        void GetHenvisning(out string type, out string MsgVersion, out string MIGversion,
                    out DateTime genDate, out string msgId, out string status);
        /// <summary>
        /// Starts a new henvisning message with only a status, leaving the message id to the
        /// implementation. It must be called before any Add...Target method, because those methods
        /// need a current position in the tree.
        /// </summary>
        void CreateHenvisning(string status);
        /// <summary>
        /// Starts a new henvisning message with an id supplied by the caller. The id must be unique
        /// for every message sent. Status takes the same values as listed for GetHenvisning.
        /// </summary>
        void CreateHenvisning(string msgId, string status);
        #endregion

        #region service-req-metoder

        /// <summary>
        /// Gives the type of service report, issueDate, approveDate and status
        /// </summary>
        /// <param name="servType">Type of the service report 
        /// (Rapport henvisning/operasjon/kontroll - KOMMER FRA ET KODEVERK SOM IKKE ER PÅ PLASS ENNÅ)</param>
        /// <param name="issueDate">Date and time for creation of the service report.</param>
        /// <param name="paymentCat">Category to be paid</param>
        /// <param name="reqComment">narrative comment for request</param>
        /// <param name="ack">Acknowledgement on request</param>
        /// <param name="msgDescr">Comment for acknowledgement</param>
        /// <param name="id">Id of serviceReq</param>
        void GetServReq(out string servType, out DateTime? issueDate,
             out string paymentCat, out string reqComment, out string ack,
                     out string msgDescr, out string id);

        /// <summary>
        /// Sets the type of service report, issueDate, apprDate and status as from arguments
        /// </summary>
        /// <param name="servType"> Type of the service report 
        /// (Rapport henvisning/operasjon/kontroll - KOMMER FRA ET KODEVERK SOM IKKE ER PÅ PLASS ENNÅ)</param>
        /// <param name="issueDate"> Date and time for creation of the service report.</param>
        /// <param name="paymentCat">Category to be paid</param>
        /// <param name="reqComment">narrative comment for request</param>
        /// <param name="ack">Acknowledgement on request</param>
        /// <param name="msgDescr">Comment for acknowledgement</param>
        /// <param name="id">Id of serviceReq</param>
        void AddServReqTarget(string servType, DateTime? issueDate, string paymentCat,
            string reqComment, string ack, string msgDescr, string id);

        /// <summary>
        /// Gives the type of service request, issueDate, paymentCat and status
        /// </summary>
        void GetReqServ(out string servType, out string purpose,
                    out DateTime? reqDate, out string priority, out string comment);

        /// <summary>
        /// Sets the type of service report, issueDate, apprDate and status as from arguments
        /// </summary>
        void AddReqServTarget(string servType, string purpose,
           DateTime? reqDate, string priority, string comment);

        /// <summary>
        /// Gives the available attributes about the patient. Only for reading not writing
        /// </summary>
        void GetPatient(out string basisForHealthServices, out string sex,
            out DateTime? dateOfBirth, out DateTime? dateOfDeath, out string name,
                out string idByRequester, out string offId, out string typeOffId);

        /// <summary>
        /// Sets the given attributes about the patient. Only for writing not reading
        /// </summary>
        /// <param name="sex">Patients sex</param>
        /// <param name="dateOfBirth">Date of birth</param>
        /// <param name="dateOfDeath">Date of death</param>
        /// <param name="name">Name of the patient</param>
        /// <param name="idByServProvider">Id that is given by the service provider.</param>
        /// <param name="idByRequester">Id that is given by the requester.</param>
        /// <param name="offId">Official id (e.g. KW-no, SS-no)</param>
        /// <param name="typeOffId">Id-type of offId</param>
        void AddPatientTarget(string basisForHealthServices, string sex,
            DateTime? dateOfBirth, DateTime? dateOfDeath,
            string name, string idByRequester, string offId, string typeOffId);

        /// <summary>
        /// Step into the next copyDest of the message.
        /// </summary>
        bool TargetNextCopyDest();
        /// <summary>
        /// Retreives the role of the copyDest element
        /// </summary>
        void GetCopyDest(out string role);
        /// <summary>
        /// Adds a new copyToDest element with current position as the parent
        /// </summary>
        void AddCopyDestTarget(string role);
        /// <summary>
        /// Retrives attributes for a new destinationRole element
        /// </summary>
        bool GetNextCopyDestRole(out string msgType, out string reqComMethod, 
            out string actComMethod);
        /// <summary>
        /// Adds attributes for a new destinationRole element with current position 
        /// as the parent
        /// </summary>
        void AddCopyDestRole(string msgType, string reqComMethod, string actComMethod);

        /// <summary>
        /// Step into the next refdoc of the important communication of the message.
        /// </summary>
        bool TargetNextRefDoc();
        /// <summary>
        /// Retreives the non-content attributes of the refDoc element
        /// </summary>
        void GetRefDoc(out DateTime? issueDate, out string msgType, out string id);

        /// <summary>
        /// Adds a new refDoc element with current position as the link
        /// </summary>
        void AddRefDocTarget(DateTime? issueDate, string msgType, string id);

        /// <summary>
        /// Step in to the next comment of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetNextComment();

        /// <summary>
        /// Gets the heading and the content of the comment element 
        /// </summary>
        /// <param name="heading">narrative heading for the result</param>
        /// <param name="textResultValue">result value</param>
        void GetComment(out string heading, out string textResultValue);

        /// <summary>
        /// Adds a new comment element, using current position as the link.
        /// </summary>
        /// <param name="heading">narrative heading for the result</param>
        /// <param name="textResultValue">result value</param>
        void AddCommentTarget(string heading, string textResultValue);
        /// <summary>
        /// Step in to the next comment of the message
        /// This can be used for reading or writing
        /// </summary>
        bool GetNextCodedComment(out string codedComment);
         
        /// <summary>
        /// Adds a new codedComment element with current position as the link
        /// </summary>
        void AddCodedComment(string codedComment);

        /// <summary>
        /// Retreives the serviceID
        /// </summary>
        void GetService(out string servId, out string medSpeciality, out string admCat);
        /// <summary>
        /// Adds a new serviceID element with current position as the link
        /// </summary>
        void AddService(string servId, string medSpeciality, string admCat);

        /// <summary>
        /// Step in to the next patient precaution of the message
        /// This can be used for reading
        /// </summary>
        bool GetNextPatientPrecaution(out string precaution, out DateTime? startDateTime,
            out DateTime? endDateTime);
        /// <summary>
        /// Add a new patientPrecaution element as with xml parent from the current position 
        /// </summary>
        void AddPatientPrecaution(string precaution, DateTime? startDateTime,
            DateTime? endDateTime);

        /// <summary>
        /// Retreives all available information about the current infItem
        /// </summary>
        bool TargetNextInfItem();

        /// <summary>
        /// Reads the current informationItem, so TargetNextInfItem must have returned true first.
        /// Each has-flag tells which child element exists, so only the matching Get... calls have
        /// data to read.
        /// </summary>
        void GetInfItem(out string type, out DateTime? startDateTime, out DateTime? endDateTime,
          out DateTime? orgDate, out bool hasResultItem,
          out bool hasMedication, out bool hasObservation);


        /// <summary>
        /// Adds an informationItem at the current position and makes it the target. Child elements
        /// such as medication, observation or resultItem are then added beneath it.
        /// </summary>
        void AddInfItemTarget(string type, DateTime? startDateTime, DateTime? endDateTime,
        DateTime? orgDate);
       //*****************************
        //*** Other interfaces
        //*****************************
        /// <summary>
        /// Retreives all available information about the patients address
        /// Only for reading
        /// </summary>
         void GetAddress(out string type, out string streetAdr, out string postalCode,
            out string city, out string county, out string country, out string cityDistr);

        /// <summary>
        /// Retreives all available information about the patients address
        /// Only for writing
        /// </summary>
         void AddAddress(string type, string streetAdr, string postalCode,
                    string city, string county, string country, string cityDistr,string cityDistrText);
        /// <summary>
        /// Step in to the next tele address of the message
        /// This can be used for reading
        /// </summary>
        bool GetNextTeleAddress(out string teleAddress);

        /// <summary>
        /// Add a new teleAddress element
        /// </summary>
        void AddTeleAddress(string teleAddress);

         /// <summary>
        /// Retreives all available information about the requester 
        /// Only for reading
        /// </summary>
        void GetRequester(out string role);

        /// <summary>
        /// Retreives all available information about the requester 
        /// Only for writing
        /// </summary>
        void AddRequesterTarget();

        /// <summary>
        /// Retreives all available information about the serviceProvider
        /// Only for reading
        /// </summary>
        void GetServProvider(out string role);
        /// <summary>
        /// Retreives all available information about the serviceProvider
        /// Only for writing
        /// </summary>
        void AddServProviderTarget();

         /// <summary>
        /// Retreives all available information about the healthcare professional
        /// Only for reading
        /// </summary>
        void GetHCP(out string medSpeciality, out string partyIdByRequester,
            out string partyIdByServProv,out bool isInst, out bool isHCProf);
        /// <summary>
        /// Retreives all available information about the healthcare professional
        /// Only for writing
        /// </summary>
        void AddHCPTarget(string medSpeciality, 
            string partyIdByRequester, string partyIdByServProv);

        /// <summary>
        /// Retreives all available information about the institution
        /// </summary>
        void GetInst(out string name, out string id, out string typeId);
        /// <summary>
        /// Retreives all available information about the institution
        /// Only for writing
        /// </summary>
        void AddInstTarget(string name, string id, string typeId);
        /// <summary>
        /// Retreives all available information about the healthcare professional
        /// Only for reading
        /// </summary>
        void GetHCProf(out string type, out string name,
            out string id, out string typeId);
        /// <summary>
        /// Retreives all available information about the healthcare professional
        /// Only for writing
        /// </summary>
        void AddHCProfTarget(string type, string name, string id, string typeId);

        /// <summary>
        /// Retreives all available information about the department
        /// Only for reading
        /// </summary>
        void GetDept(out string type, out string name, out string id, out string typeId);
        /// <summary>
        /// Retreives all available information about the department
        /// Only for writing
        /// </summary>
        void AddDeptTarget(string type, string name, string id, string typeId);

        /// <summary>
        /// Retreives all available information about the health care person
        /// Only for reading
        /// </summary>
        void GetHCPerson(out string name, out string id, out string typeId);
        /// <summary>
        /// Retreives all available information about the health care person
        /// Only for writing
        /// </summary>
        void AddHCPersonTarget(string name, string id, string typeId);

        /// <summary>
        /// Retreives all available information about the suborganization
        /// Only for reading
        /// </summary>
        bool TargetSubOrg();
        /// <summary>
        /// Retreives all available information about the health care person
        /// Only for reading
        /// </summary>
        void GetSubOrg(out string name, out string id, out string typeId);
        /// <summary>
        /// Retreives all available information about the suborganization
        /// Only for writing
        /// </summary>
        void AddSubOrgTarget(string name, string id, string typeId);

        /// <summary>
        /// Step in to the next additional id of the message
        /// This can be used for reading
        /// </summary>
        bool GetNextAdditionalId(out string id, out string type);
         /// <summary>
        /// Add a new additionalId element as with xml parent from the current position 
        /// </summary>
        void AddAdditionalId(string id, string type);
         /// <summary>
        /// Retreives all available information about the patientRelatedHealthCareProf
        /// Only for reading
        /// </summary>
        void GetPatRelHCP(out string relation, out DateTime? startDateTime, out DateTime? endDateTime);
        /// <summary>
        /// Retreives all available information about the patientRelatedHealthCareProf
        /// Only for writing
        /// </summary>
        void AddPatRelHCPTarget(string relation, DateTime? startDateTime, DateTime? endDateTime);

        /// <summary>
        /// Step into next patient related person of the message
        /// This can be used for reading and writing
        /// </summary>
        bool TargetNextPatRelperson();

        /// <summary>Retreives all available information about
        /// a patient related person </summary>
        void GetPatRelperson(out string description, out DateTime? dateOfBirth,
            out string sex, out string occupation,
                        out string role, out string ethnicBelonging,
                        out string name, out string offID, out string typeOffId);
        /// <summary>
        /// Retreives all available information about 
        /// the patient related person
        /// </summary>
        void AddPatRelpersonTarget(string description, DateTime? dateOfBirth,
                    string sex, string occupation, string role, string ethnicBelonging,
                    string name, string offID, string typeOffId);

        /// <summary>
        /// Step into next institution of the message
        /// This can be used for reading and writing
        /// </summary>
        bool TargetNextPatRelInst();
        /// <summary>
        /// Retreives all available information about 
        /// the institution in patientRelatedParty
        /// </summary>
        void GetPatRelInst(out string nameInst, 
           out string workingTime,out string contactPerson);
        /// <summary>
        /// Adds the information of a institution element above the 
        /// current informationItem child element (custodyOwner)
        /// only WRITING no reading
        /// </summary>
        void AddPatRelInstTarget(string nameInst,
            string workingTime, string contactPerson);
 
        /// <summary>
        /// Retreives the information that the current step in informationItem has 
        /// of the immediate child element medication 
        /// </summary>
        /// <param name="drugId">Id of the drug (ATC code for FIKODK)</param>
        /// <param name="comment">Comment on substituation given by pharmacist</param>
        /// <param name="status">Status of informationItem</param>
        /// <param name="intendedDuration">Intended duration of treatment</param>
        /// <param name="intendedDurationKode">Umit of intended duration</param>
        /// <param name="quantitySupplied">Quantity of medicine supplied</param>
        /// <param name="quantitySuppliedKode">Smallest unit available of medicine</param>
        /// <param name="unitDose">Quantity pr. dose</param>
        /// <param name="unitDoseKode">Smallest unit used for treatment (tablet, capsule)</param>
        /// <param name="dosageText">Dosage as narrative text</param>
        void GetMedication(out string drugId, out string comment,
            out string status, out string intendedDuration, out string intendedDurationKode,
            out string quantitySupplied, out string quantitySuppliedKode,
            out string unitDose, out string unitDoseKode, out string dosageText);
        /// <summary>
        /// Adds an medication element beneath the current informationItem element
        /// </summary>
        /// <param name="drugId">Id of the drug (ATC code for FIKODK)</param>
        /// <param name="comment">Comment on substituation given by pharmacist</param>
        /// <param name="status">Status of informationItem</param>
        /// <param name="intendedDuration">Intended duration of treatment</param>
        /// <param name="intendedDurationKode">Umit of intended duration</param>
        /// <param name="quantitySupplied">Quantity of medicine supplied</param>
        /// <param name="quantitySuppliedKode">Smallest unit available of medicine</param>
        /// <param name="unitDose">Quantity pr. dose</param>
        /// <param name="unitDoseKode">Smallest unit used for treatment (tablet, capsule)</param>
        /// <param name="dosageText">Dosage as narrative text</param>
        void AddMedication(string drugId, string comment,
            string status, string intendedDuration, string intendedDurationKode,
            string quantitySupplied, string quantitySuppliedKode,
            string unitDose, string unitDoseKode, string dosageText);

        /// <summary>
        /// Retreives the information that the current step in informationItem has 
        /// of the immediate child element observation
        /// </summary>
        /// <param name="description">Narrative text describing  the situation</param>
        /// <param name="comment">Narrative text comment</param>
        void GetObservation(out string description, out string comment);

        /// <summary>
        /// Adds an observation element beneath the current informationItem element
        /// </summary>
        /// <param name="description">Narrative text describing  the situation</param>
        /// <param name="comment">Narrative text comment</param>
        void AddObservation(string description, string comment);

        /// <summary>
        /// Retreives the information that the current step in informationItem has 
        /// of the immediate child element appointment
        /// </summary>
        /// <param name="startDateTime">Date of treatment start</param>
        /// <param name="endDateTime">Date of treatment end</param>
        /// <param name="resourceId">responsible person</param>
        /// <param name="index">id of appointment</param>
        /// <param name="service">what type of service is appointed</param>
        void GetAppointment(out DateTime? startDateTime, out DateTime? endDateTime,
            out string resourceId, out string index, out string service);
        /// <summary>
        /// Adds the information of a appointment element beneath the 
        /// current informationItem element
        /// </summary>
        /// <param name="startDateTime">Date of treatment start</param>
        /// <param name="endDateTime">Date of treatment end</param>
        /// <param name="resourceId">responsible person</param>
        /// <param name="index">id of appointment</param>
        /// <param name="service">what type of service is appointed</param>
        void AddAppointment(DateTime? startDateTime, DateTime? endDateTime,
            string resourceId, string index, string service);
        /// <summary>
        /// Retreives the information that the current step in informationItem has 
        /// of the immediate child element relation
        /// </summary>
        /// <param name="guardien">Rolle = verge</param>
        /// <param name="relationCode">Relasjonskode</param>
        /// <param name="description">Narrativ beskrivelse av rolle/relasjon</param>
        void GetRelation(out bool? guardien, out string relationCode,
                    out string description);
        /// <summary>
        /// Adds an relation element beneath the current informationItem element
        /// </summary>
        /// <param name="guardien">Rolle = verge</param>
        /// <param name="relationCode">Relasjonskode</param>
        /// <param name="description">Narrativ beskrivelse av rolle/relasjon</param>
        void AddRelation(bool? guardien, string relationCode,
            string description);

        /// <summary>
        /// Retreives the consent 
        /// returns a string array (consentStatus, consentDate, merknad) 
        /// </summary>
        void GetConsent(out string consentStatus, out DateTime? consentDate, 
            out string merknad);

        /// <summary>
        /// Adds the consent element (consentStatus, consentDate, merknad)  
        /// consentStatus values (Norwegian or English)
        /// "-JA-" "-NEI-"
        /// </summary>
        void AddConsent(string consentStatus, DateTime? consentDate, string merknad);

        /// <summary>
        /// Retreives the result type and value of the next numResult element of the current informationItem 
        /// child element (resultItem)
        /// </summary>
        /// <param name="arithmeticComp">Arithmetic comparasion (">", "<" , "approx")</param>
        /// <param name="numResultValue">The value of the numeric result</param>
        /// <param name="numResultValueKode">Type of the result (ustandardisert/standardisert)</param>
        void GetNumResult(out string arithmeticComp, out string numResultValue, out string numResultValueKode);
        /// <summary>
        /// Adds a numResult element beneath the current informationItem child element (resultItem)
        /// </summary>
        /// <param name="arithmeticComp">Arithmetic comparasion (">", "<" , "approx")</param>
        /// <param name="numResultValue">The value of the numeric result</param>
        /// <param name="numResultValueKode">Type of the result (ustandardisert/standardisert)</param>
        void AddNumResult(string arithmeticComp, string numResultValue, string numResultValueKode);

        /// <summary>
        /// Retreives the date of the next dateResult element of the parent informationItem element
        /// (resultItem) 
        /// </summary>
        void GetDateResult(out DateTime? dateResultValue);
        /// <summary>
        /// Adds a dateResult element beneath the current informationItem child element (resultItem)
        /// </summary>
        void AddDateResult(DateTime? dateResultValue);

        /// <summary>
        /// Steps into the clinicalInventory element
        /// </summary>
        void TargetClinInv();

        /// <summary>
        /// Retreives the clinical inventory element id and codeverk of Fellestermer (if relevant)
        /// </summary>
        /// <param name="id"> id of the clinical inventory element</param>
        /// <param name="idKodeverk"> codeverk of fellestermer</param>
        void GetClinInv(out string id, out string idKodeverk);

        /// <summary>
        /// Add a clinicalInventory element
        /// </summary>
        /// <param name="id"> id of the clinical inventory element</param>
        /// <param name="idKodeverk"> codeverk of fellestermer</param>
        void AddClinInvTarget(string id, string idKodeverk);

        /// <summary>
        /// Step in to the next specification of the message
        /// This can be used for reading
        /// </summary>
        bool GetNextSpec(out string spec,out string specKodeverk);
        /// <summary>
        /// Add a new specification element
        /// </summary>
        void AddSpec(string spec, string specKodeverk);

        /// <summary>
        /// Steps into the textResult element
        /// </summary>
        void TargetTextResult();

        /// <summary>
        /// Adds a new textResult element (for writing only)
        /// </summary>
        void AddTextResultTarget();

        /// <summary>
        /// Retreives the lower and high value of the next interval element of the current informationItem 
        /// child element(resultItem)
        /// low - Lower boundary of interval 
        /// high - Higher boundary of interval  
        /// </summary>
        void GetInterval(out string low,out string lowKode, out string high,out string highKode);

        /// <summary>
        /// Adds the interval element beneath the current informationItem child element (resultItem)
        /// </summary>
        /// <param name="low">Lower boundary</param>
        /// <param name="lowKode">Lower boundary kode</param>
        /// <param name="high">High boundary</param>
        /// <param name="highKode">Higher boundary kode</param>
        void AddInterval(string low, string lowKode, string high, string highKode);

        /// <summary>
        /// Step in to the current resultItem element
        /// This can be used for reading or writing
        /// If call on the read only mode only the first resultItem is returned.
        /// </summary>
        void TargetResultItem();

        /// <summary>
        /// Retreives all available information ibout the resultItem element
        /// </summary>
        void GetResultItem(out string servType, out DateTime? invDate, out string comment,
            out string devResultInd, out bool hasTextResult, out bool hasInterval, 
            out bool hasNumRestult, out bool hasDateResult);
        /// <summary>
        /// Adds a new resultItem element. Only for writing purposes
        /// </summary>
        void AddResultItemTarget(string servType, DateTime? invDate, string comment,
            string devResultInd);
        /// <summary>
        /// steps into next result element used for both reading and writing
        /// Call method more than once to get next (Textresult multiple result target)
        /// </summary>
        bool TargetResult();

        /// <summary>
        /// Gets the heading and the content of the next result element 
        /// </summary>
        /// <param name="heading">heading</param>
        /// <param name="textResultValue">text result</param>
        /// <param name="textCode">a code which is more than narrative text</param>
        /// <param name="textCodeKodeverk">codeverk of textCode</param>
        void GetResult(out string heading, out string textResultValue, out string textCode,
            out string textCodeKodeverk);

        /// <summary>
        /// Adds new result element under current childelement
        /// </summary>
        /// <param name="heading">heading</param>
        /// <param name="textResultValue">text result</param>
        /// <param name="textCode">a code which is more than narrative text</param>
        /// <param name="textCodeKodeverk">codeverk of textCode</param>
        /// <returns>True if this element is present. False if not.</returns>
        void AddResult(string heading, string textResultValue, 
            string textCode, string textCodeKodeverk);

        /// <summary>
        /// Retreives the booking information beneath the current step in serviceReq messages' element infoItem
        /// </summary>
        /// <param name="name">Business name of location</param>
        /// <param name="id">Id of the location </param>
        /// <param name="typeId">Id type of the location id</param>
        void GetBooking(out string name, out string id, out string typeId);

        /// <summary>
        /// Adds the booking information beneath the current step in serviceReq messages' element infoItem
        /// </summary>
        /// <param name="name">Business name of location</param>
        /// <param name="id">Id of the location </param>
        /// <param name="typeId">Id type of the location id</param>
        void AddBookingTarget(string name, string id, string typeId);

        /// <summary>
        /// Retreives care situation information beneath the current step in 
        /// serviceReq messages' element infoItem
        /// </summary>
        /// <param name="description">Narrative description of the care situation</param>
        /// <param name="custodyType">Type of custody ( in opposition to patient taking 
        /// care of him self</param>
        /// <param name="custodyOwner">Owner/provider of the custody if any</param>
        /// <param name="careSituation">Code which is more informative than the narative 
        /// description</param>
        /// <param name="nativeLanguage">The primary language which the patient is 
        /// most comfortable giving information in</param>
        void GetCareSituation(out string description, out string custodyType,
            out string custodyOwner, out string careSituation,
                        out string nativeLanguage);

        /// <summary>
        /// Adds care situation information beneath the current step in 
        /// serviceReq messages' element infoItem
        /// </summary>
        /// <param name="description">Narrative description of the care situation</param>
        /// <param name="custodyType">Type of custody ( in opposition to patient taking 
        /// care of him self</param>
        /// <param name="custodyOwner">Owner/provider of the custody if any</param>
        /// <param name="careSituation">Code which is more informative than the narative 
        /// description</param>
        /// <param name="nativeLanguage">The primary language which the patient is 
        /// most comfortable giving information in</param>
        void AddCareSituation(string description, string custodyType,
            string custodyOwner, string careSituation,
                        string nativeLanguage);

        /// <summary>
        /// Step in to the next needTranslator element of the message
        /// This can be used for reading or writing
        /// </summary>
        bool GetNextNeedTranslator(out string person, out bool? isDeaf, out bool? isBlind,
            out string language, out string preferredTranslator,
                        out DateTime? translatorEndDate, out string note);

        /// <summary>
        /// Add a new text code element as using current position as the link
        /// </summary>
        void AddNeedTranslator(string person, bool? isDeaf, bool? isBlind,
            string language, string preferredTranslator,
                        DateTime? translatorEndDate, string note);
        /// <summary>
        /// Retreives the name of the current target
        /// </summary>
        void CurrentTargetName(out string name);
        
        /// <summary>
        /// Saves the description of the current position in the xml tree and associates
        /// it with the given restoreId
        /// </summary>
        /// <param name="restoreId">Restore id</param>
        void SaveTargetStack(string restoreId);


        /// <summary>
        /// Restores the description that was saved with the restoreId
        /// </summary>
        void RestoreTargetStack(string restoreId);
        #endregion
    }
}
