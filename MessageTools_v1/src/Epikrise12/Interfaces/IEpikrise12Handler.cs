using System;
using System.Xml;
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.Interfaces
{
    /// <summary>
    /// Construct or read an epikrise xml-message complying with the standards
    /// as given by Norsk Helsenett SF.
    /// Reference documents:
    ///  - Xml Meldingsdefinisjon (xml schema document) av 24.11.05 utgitt av 
    ///  Norsk Helsenett SF.
    ///  - Meldingsspesifikasjon-Meldingskonversasjon av 12.02.04 utgitt av 
    ///  MSH Programmet Helsedatamodell og terminologi, KITH AS. 
    /// </summary>
    public interface IEpikrise12Handler : IKithMessage
    {
        #region "Main-func"

        /// <summary>
        /// Step in to the serviceReport of the message
        /// This can be used for reading or writing
        /// </summary>
        void TargetServRprt();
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
        /// Step in to the relatedServiceProvider of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetNextRelServProvider();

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
        /// Step in to the next patientRelatedParty of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetNextPatientRelParty();

        /// <summary>
        /// Step in to the next patientRelatedHCP of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetNextPatRelHCP();

        /// <summary>
        /// Step in to the next serviceReq of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetNextServReq();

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
        bool GetNextTextCode(out string textCode);

        /// <summary>
        /// Add a new text code element as using current position as the link
        /// </summary>
        void AddTextCode(string textCode);

        /// <summary>
        /// Step in to the next diagnosis of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetNextDiagnosis();

        /// <summary>
        /// Get the contents of the current diagnosis element (the concept element)
        /// </summary>
        void GetDiagnosis(out string concept);

        /// <summary>
        /// Get the contents of the current diagnosis element (the concept element)
        /// </summary>
        void GetDiagnosis(out string concept, out string conceptKodeverk);

        /// <summary>
        /// Add a new diagnosis element as using current position as the link
        /// </summary>
        void AddDiagnosisTarget(string concept);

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

        /// <summary>
        /// Step in to the next event of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetNextEvent();
        #endregion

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
        [Obsolete]
        void GetEpikrise(out string type, out string MsgVersion, out string MIGversion, 
            out DateTime genDate, out string msgId);

        /// <summary>
        /// Reads the same header fields as the obsolete overload above, plus the message status.
        /// Use this overload so that status values such as Utkast or Feilsendt are not silently
        /// dropped.
        /// </summary>
        void GetEpikrise(out string type, out string MsgVersion, out string MIGversion,
                    out DateTime genDate, out string msgId, out string status);
        /// <summary>
        /// Starts a new epikrise message with only a status, leaving the message id to the
        /// implementation. It must be called before any Add...Target method, because those methods
        /// attach new elements at the current position in the tree.
        /// </summary>
        void CreateEpikrise(string status);
        /// <summary>
        /// Starts a new epikrise message with an id supplied by the caller. The id must be unique
        /// for every message sent. Status takes the same values as listed for GetEpikrise.
        /// </summary>
        void CreateEpikrise(string msgId, string status);
        #endregion

        #region service-report-metoder

        /// <summary>
        /// Gives the type of service report, issueDate, approveDate and status
        /// </summary>
        /// <param name="servType">Type of the service report 
        /// (Rapport henvisning/operasjon/kontroll - KOMMER FRA ET KODEVERK SOM IKKE ER PÅ PLASS ENNÅ)</param>
        /// <param name="issueDate">Date and time for creation of the service report.</param>
        /// <param name="apprDate">Date for approval of the service report.</param>
        /// <param name="status">Status of the service report (endelig/utkast/uaktuelt)</param>
        /// <param name="priority">Services priority (haster/rutine)</param>
        /// <param name="ack">Acknowledgement on request - is one of: ikke-nødvendig / mottatt / 
        /// vil-følge / under-arbeid / avventer-kapasitet / ferdig / avvist</param>
        /// <param name="msgDescr">Comment for acknowledgement</param>
        /// <param name="servProvId">Business name of service provider</param>
        void GetServRprt(out string servType, out DateTime? issueDate, out DateTime? apprDate, 
            out string status, out string priority, out string ack, out string msgDescr, 
            out string servProvId);
        
        /// <summary>
        /// Sets the type of service report, issueDate, apprDate and status as from arguments
        /// </summary>
        /// <param name="servType"> Type of the service report 
        /// (Rapport henvisning/operasjon/kontroll - KOMMER FRA ET KODEVERK SOM IKKE ER PÅ PLASS ENNÅ)</param>
        /// <param name="issueDate"> Date and time for creation of the service report.</param>
        /// <param name="apprDate">Date for approval of the service report.</param>
        /// <param name="status">Status of the service report (endelig/utkast/uaktuelt)</param>
        /// <param name="priority">Services priority (haster/rutine)</param>
        /// <param name="ack">Acknowledgement on request - is one of: 
        /// ikke-nødvendig / mottatt / vil-følge / under-arbeid / avventer-kapasitet / ferdig / avvist</param>
        /// <param name="msgDescr">Comment for acknowledgement</param>
        /// <param name="servProvId">Business name of service provider</param>
        void AddServRprtTarget(string servType, DateTime? issueDate, DateTime? apprDate, 
            string status, string priority, string ack, string msgDescr,
            string servProvId);

        /// <summary>
        /// Gives the available attributes about the patient. Only for reading not writing
        /// </summary>
        /// <param name="sex">Patients sex</param>
        /// <param name="dateOfBirth">Date of birth</param>
        /// <param name="dateOfDeath">Date of death</param>
        /// <param name="name">Name of the patient</param>
        /// <param name="idByServProvider">Id that is given by the service provider.</param>
        /// <param name="idByRequester">Id that is given by the requester.</param>
        /// <param name="offId">Official id (e.g. KW-no, SS-no)</param>
        /// <param name="typeOffId">Id-type of offId</param>
        void GetPatient(out string sex, out DateTime? dateOfBirth,out DateTime? dateOfDeath, 
            out string name, out string idByServProvider, out string idByRequester, 
            out string offId, out string typeOffId);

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
        void AddPatientTarget(string sex, DateTime? dateOfBirth, DateTime? dateOfDeath, 
            string name, string idByServProvider, string idByRequester, 
            string offId, string typeOffId);

        /// <summary>
        /// Step in to the next patient precaution of the message
        /// Only for reading not writing
        /// </summary>
        bool GetNextPatientPrecaution(out string precaution, out DateTime? startDateTime,
                    out DateTime? endDateTime);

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
        void AddAddressTarget(string type, string streetAdr, string postalCode,
                    string city, string county, string country, string cityDistr, string cityDistrText);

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
        void GetRequester(out string role, out string comMethod);

        /// <summary>
        /// Retreives all available information about the requester 
        /// Only for writing
        /// </summary>
        void AddRequesterTarget(string comMethod);

        /// <summary>
        /// Retreives all available information about the serviceProvider
        /// Only for reading
        /// </summary>
        void GetServProvider(out string role, out string comMethod);
        /// <summary>
        /// Retreives all available information about the serviceProvider
        /// Only for writing
        /// </summary>
        void AddServProviderTarget(string comMethod);

        /// <summary>
        /// Retreives all available information about the relation serviceProvider
        /// Only for reading
        /// </summary>
        void GetRelServProvider(out string relation, out string role);
        /// <summary>
        /// Retreives all available information about the relation serviceProvider
        /// Only for writing
        /// </summary>
        void AddRelServProviderTarget(string relation, string role);

        /// <summary>
        /// Retreives all available information about the healthcare professional
        /// Only for reading
        /// </summary>
        void GetHCP(out string medSpeciality, out bool isInst, out bool isHCProf);
        /// <summary>
        /// Retreives all available information about the healthcare professional
        /// Only for writing
        /// </summary>
        void AddHCPTarget(string medSpeciality);

        /// <summary>
        /// Retreives all available information about the institution
        /// </summary>
        Inst GetInst(out string name, out string type, out string id, out string typeId);
        /// <summary>
        /// Retreives all available information about the institution
        /// Only for writing
        /// </summary>
        void AddInstTarget(string name, string type, string id, string typeId);

        /// <summary>
        /// Retreives all available information about the healthcare professional
        /// Only for reading
        /// </summary>
        void GetHCProf(out string type, out string position, out string name,
            out string id, out string typeId);
        /// <summary>
        /// Retreives all available information about the healthcare professional
        /// Only for writing
        /// </summary>
        void AddHCProfTarget(string type, string position, string name, string id, string typeId);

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
        /// Step in to the next additional id of the message
        /// This can be used for reading
        /// </summary>
        bool GetNextAdditionalId(out string id, out string type);
        /// <summary>
        /// Add a new additionalId element as with xml parent from the current position 
        /// </summary>
        void AddAdditionalId(string id, string type);
        
        /// <summary>
        /// Retreives all available information about the patientRelatedParty
        /// Only for reading
        /// </summary>
        void GetPatientRelParty(out string relation, out string name, out string relPartyOffId);
        /// <summary>
        /// Retreives all available information about the patientRelatedParty
        /// Only for writing
        /// </summary>
        void AddPatientRelPartyTarget(string relation, string name, string relPartyOffId);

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
        /// Retreives all available information about the current serviceReq
        /// Only for reading
        /// </summary>
        void GetServReq(out string servType, out DateTime? issueDate, out DateTime? receiptDate,
                    out string reqComment, out string msgDescr, out string id);
        /// <summary>
        /// Retreives all available information about the current serviceReq
        /// Only for writing
        /// </summary>
        void AddServReqTarget(string servType, DateTime? issueDate, DateTime? receiptDate, 
            string reqComment, string msgDescr, string id);
        #endregion

        #region epikrise-event-metoder

        /// <summary>
        /// Retreives the type of service ,recipient and priority as well as if the event child has 
        /// element member: plannedEvent and/or reportedEvent
        /// </summary>
        /// <param name="servType">type of the service (tiltak/operasjon/kontroll)</param>
        /// <param name="recipient">recipient of the service action</param>
        /// <param name="priority"> priority of the service</param>
        /// <param name="admOutcome">administrative outcome of service</param>
        /// <param name="expDuration">Duration of service</param>
        /// <param name="id">Id of event</param>
        /// <param name="hasPlannedEvent">Flags whether the event has element member plannedEvent</param>
        /// <param name="hasReportedEvent">Flags whether the event has element member reportedEvent</param>
        void GetEvent (out string servType, out string recipient, out string priority,
            out string admOutcome, out string expDuration, out string id,
            out bool hasPlannedEvent, out bool hasReportedEvent);

        /// <summary>
        /// Sets the type of service ,recipient and priority as well as the event childs member: plannedEvent and
        /// or reportedEvent
        /// </summary>
        /// <param name="servType">type of the service (tiltak/operasjon/kontroll)</param>
        /// <param name="recipient">recipient of the service action</param>
        /// <param name="priority"> priority of the service</param>
        /// <param name="admOutcome">administrative outcome of service</param>
        /// <param name="expDuration">Duration of service</param>
        /// <param name="id">Id of event</param>
        void AddEventTarget(string servType, string recipient, string priority,
            string admOutcome, string expDuration, string expDurationKode, string id);
  
        /// <summary>
        /// Steps into the plannedEvent element. Only for GET purposes on __future__ messages
        /// </summary>
        void TargetPlannedEvent();

        /// <summary>
        /// Gives the available attributes of the plannedEvent element
        /// Note: You must have access to the current element, i.e. use TargetPlannedEvent
        /// </summary>
        /// <param name="planningStage">Stage of planning</param>
        /// <param name="statusOfPlan">Status of plan</param>
        /// <param name="planComment">Comment</param>
        /// <param name="planningDate">Date of planning</param>
        /// <param name="scheduledDate">Scheduled start date</param>
        /// <param name="adviceSendTo">Date to be advised</param>
        /// <param name="expectedDelay">Expected delay</param>
        /// <param name="commentExpDuration">Comment to expected delay</param>
        /// <param name="preparation">Preparation</param>
        /// <param name="advice">Advice</param>
        void GetPlannedEvent(out string planningStage, out string statusOfPlan, 
            out string planComment, out DateTime? planningDate, out DateTime? scheduledDate,
            out string adviceSendTo, out string expectedDelay, out string commentExpDuration,        
            out string preparation, out string advice);

        /// <summary>
        ///  Adds an plannedEvent element with the available attributes and as child of the current element
        /// Note: You must have access to the current element, i.e. use TargetEvent
        /// </summary>
        /// <param name="planningStage">Stage of planning</param>
        /// <param name="statusOfPlan">Status of plan</param>
        /// <param name="planComment">Comment</param>
        /// <param name="planningDate">Date of planning</param>
        /// <param name="scheduledDate">Scheduled start date</param>
        /// <param name="adviceSendTo">Date to be advised</param>
        /// <param name="expectedDelay">Expected delay</param>
        /// <param name="commentExpDuration">Comment to expected delay</param>
        /// <param name="preparation">Preparation</param>
        /// <param name="advice">Advice</param>
        void AddPlannedEventTarget(string planningStage, string statusOfPlan,
            string planComment, DateTime? planningDate, DateTime? scheduledDate,
            string adviceSentTo, string expectedDelay, string expectedDelayKode, string commentExpDuration,
            string preparation, string advice);

        /// <summary>
        /// Gives the attributes of the service element. Must follow the element member plannedEvent
        /// </summary>
        /// <param name="servId">Id of service</param>
        /// <param name="medSpeciality">Medical speciality of the service provider</param>
        /// <param name="admCat">Admission category</param>
        void GetService(out string servId, out string medSpeciality, out string admCat);
        /// <summary>
        /// Adds a service element
        /// Note: You must have access to the current element, i.e. use TargetEvent, target
        /// be a parent of service (plannedEvent)
        /// You can manage several services as sisters of each other 
        /// (E.g. an operation and a maintainance process) by calling this function several
        /// times.
        /// </summary>
        /// <param name="servId">Id of service</param>
        /// <param name="medSpeciality">Medical speciality of the service provider</param>
        /// <param name="admCat">Admission category</param>
        void AddService(string servId, string medSpeciality, string admCat);

        /// <summary>
        /// Utility function for adding an assistanceRequest element
        /// You can manage several assistanceRequest as sisters of each other by calling
        /// this function several times.
        /// </summary>
        /// <param name="issueDate">issueDate for the request</param>
        /// <param name="msgType">Message type (HENVISNING, EPIKRISE(default) or KONSULTASJON)</param>
        /// <param name="id">Id of service/procedure to be assisted with </param>
        void AddAssRequest(DateTime? issueDate, string msgType, string id);

        /// <summary>
        /// Get attributes for the current assistanceRequest
        /// </summary>
        /// <param name="issueDate">issueDate for the request</param>
        /// <param name="msgType">Message type (HENVISNING, EPIKRISE(default) or KONSULTASJON)</param>
        /// <param name="id">Id of service/procedure to be assisted with </param>
        bool GetNextAssRequest(out DateTime? issueDate, out string msgType, out string id);

        /// <summary>
        /// Steps into the reportedEvent element. Only for GET purposes on __past__ messages
        /// </summary>
        /// <param name="startDateTime">(Required) Date and time of event start.
        /// Hour and minutes are optional</param>
        /// <param name="endDateTime">(Required) Date and time at the end of the event.
        /// Hour and minutes are optional</param>
        void GetReportedEvent(out DateTime? startDateTime, out DateTime? endDateTime);

        /// <summary>
        /// Gives the available attributes of the reportedEvent element
        /// Note: You must have access to the current element, i.e. use TargetReportedEvent
        /// </summary>
        /// <param name="startDateTime">(Required) Date and time of event start.
        /// Hour and minutes are optional</param>
        /// <param name="endDateTime">(Required) Date and time at the end of the event.
        /// Hour and minutes are optional</param>
        void AddReportedEvent(DateTime? startDateTime, DateTime? endDateTime);

        /// <summary>
        /// Step in to the next event location ie location of intervention, must have a current
        /// target at the appropriate level
        /// </summary>
        bool TargetNextEventLocation();

        /// <summary>
        /// Gives the available attributes of the eventLocation element
        /// Note: You must have access to the current element, i.e. use TargetNextEventLocation
        /// </summary>
        /// <param name="role">Location role(Allocated Location, Actual Location etc)</param>
        /// <param name="startDateTime">Location start time</param>
        /// <param name="endDateTime">Location end time</param>
        void GetEventLocation(out string role, out DateTime? startDateTime, out DateTime? endDateTime);

        /// <summary>
        /// Adds an eventLocation element
        /// </summary>
        /// <param name="role">Location role(Allocated Location, Actual Location etc)</param>
        /// <param name="startDateTime">Location start time</param>
        /// <param name="endDateTime">Location end time</param>
        void AddEventLocationTarget(string role, DateTime? startDateTime, DateTime? endDateTime);

        /// <summary>
        /// Step in to the next transportArr element of the message
        /// This can be used for reading planned events only
        /// </summary>
        void GetTransportArr(out string responsibility, out string status, 
            out string transportRequirement, out string escortRequired, out string comment);
        /// <summary>
        /// Writes a transportArr element below the current position. GetTransportArr reads this
        /// element back, and that reader is described as applying only to planned events. So the
        /// cursor should be in a plannedEvent, reached through TargetPlannedEvent after
        /// TargetNextEvent, before this is called.
        /// </summary>
        void AddTransportArr (string responsibility, string status,
            string transportRequirement, string escortRequired, string comment);

        /// <summary>
        /// Step in to the location element. Only for GET purposes
        /// </summary>
        void TargetLocation();

        /// <summary>
        /// Gives the available attributes of the location element
        /// If no subLocation elements can be added, type takes the value 'Custom' and description 
        /// holds the only available information about the location
        /// The type becomes the type of location some of this is KODEVERK dependant: 
        /// </summary>
        /// <param name="type">type of location e.g : Location department ward (KODEVERK)</param>
        /// <param name="description">Location description, fe Ward 1</param>
         void GetLocation(out string type, out string description);

        /// <summary>
        /// Adds a location element
        /// </summary>
        /// <param name="type">type of location e.g : Location department ward (KODEVERK)</param>
        /// <param name="description">Location description, fe Ward 1</param>
        void AddLocationTarget(string type, string description);

        /// <summary>
        /// Gives the available attributes of the next subLocation element
        /// </summary>
        /// <param name="type">type of subLocation e.g : </param>
        /// <param name="place">subLocation place, fe ; Mor</param>
        bool GetNextSubLocation(out string type, out string place);

        /// <summary>
        /// Add a subLocation element 
        /// </summary>
        /// <param name="type">type of subLocation e.g : </param>
        /// <param name="place">subLocation place, fe ; Mor</param>
        void AddSubLocation(string type, string place);

        #endregion

        #region epikrise-informationItem-metoder
        /// <summary>
        /// Steps into the next informationItem event possible must have a current target at the appropriate level
        /// This can be used for READING ONLY
        /// </summary>
        bool TargetNextInfItem();

        /// <summary>
        /// Retreives the type of information item for the current occurance of the informationItem child 
        /// </summary>
        /// <param name="type">Type of item (operation/medication/observation)</param>
        /// <param name="startDateTime">Date of treatment start</param>
        /// <param name="endDateTime">Date of treatment end</param>
        /// <param name="orgDate">Date of origin, date when treatment started; ie report 
        ///   issueDate/admission etc.</param>
        /// <param name="hasResultItem">True if informtion Item has an element member resultItem</param>
        /// <param name="hasMedication">True if informationItem has an element member medication</param>
        /// <param name="hasObservation ">True if informationItem has an element member observation</param>
        void GetInfItem(out string type, out DateTime? startDateTime, out DateTime? endDateTime,
                    out DateTime? orgDate, out bool hasResultItem,
                    out bool hasMedication, out bool hasObservation);
        /// <summary>
        /// Sets the type of information item for the current occurance of the informationItem child 
        /// </summary>
        /// <param name="type">Type of item (operation/medication/observation)</param>
        /// <param name="startDateTime">Date of treatment start</param>
        /// <param name="endDateTime">Date of treatment end</param>
        /// <param name="orgDate">Date of origin, date when treatment started; ie report 
        ///   issueDate/admission etc.</param>
        void AddInfItemTarget(string type, DateTime? startDateTime, DateTime? endDateTime,
        DateTime? orgDate);

        /// <summary>
        /// Steps into the resultItem element
        /// </summary>
        void TargetResultItem();

        /// <summary>
        /// Gives the available attributes of the resultItem element
        /// </summary>
        /// <param name="servType">type of the service (tiltak/operasjon/kontroll) </param>
        /// <param name="invDate">date of investigation or monitoring</param>
        /// <param name="comment">narrative comment to the actual service</param>
        /// <param name="devResultInd">deviation indicator - "ingen" represents normal result</param>
        /// <param name="hasTextResult">True if resultItem has a member element textResult</param>
        /// <param name="hasInterval">True if resultItem has a member element interval</param>
        /// <param name="hasNumRestult">True if resultItem has a member element numResult</param>
        /// <param name="hasDateResult">True if resultItem has a member element dateResult</param>
        void GetResultItem(out string servType, out DateTime? invDate, out string comment, 
                    out string devResultInd, out bool hasTextResult, out bool hasInterval, 
                    out bool hasNumRestult, out bool hasDateResult);
        /// <summary>
        /// Steps into the resultItem element
        /// </summary>
        /// <param name="servType">type of the service (tiltak/operasjon/kontroll) </param>
        /// <param name="invDate">date of investigation or monitoring</param>
        /// <param name="comment">narrative comment to the actual service</param>
        /// <param name="devResultInd">deviation indicator - "ingen" represents normal result</param>
        void AddResultItemTarget(string servType, DateTime? invDate, string comment, 
            string devResultInd);

        /// <summary>
        /// TextResult target for reading 
        /// </summary>
        void TargetTextResult();

        /// <summary>
        /// TextResult target for writing 
        /// </summary>
        void AddTextResultTarget();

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
        void GetResult(out string heading, out string textResultValue);

        /// <summary>
        /// Adds new result element under current childelement
        /// </summary>
        /// <param name="heading">heading</param>
        /// <param name="textResultValue">text result</param>
        /// <returns>True if this element is present. False if not.</returns>
        void AddResultTarget(string heading, string textResultValue);

        /// <summary>
        /// Retreives the lower and high value of the next interval element of the current informationItem 
        /// child element(resultItem)
        /// </summary>
        /// <param name="low">Lower boundary</param>
        /// <param name="lowKode">Lower boundary kode</param>
        /// <param name="high">High boundary</param>
        /// <param name="highKode">Higher boundary kode</param>
        void GetInterval(out string low, out string lowKode, out string high, out string highKode);

        /// <summary>
        /// Adds the interval element beneath the current informationItem child element (resultItem)
        /// </summary>
        /// <param name="low">Lower boundary</param>
        /// <param name="lowKode">Lower boundary kode</param>
        /// <param name="high">High boundary</param>
        /// <param name="highKode">Higher boundary kode</param>
        void AddInterval(string low, string lowKode, string high, string highKode);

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
        void AddNumResult (string arithmeticComp, string numResultValue, string numResultValueKode);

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
        bool GetNextSpec(out string spec, out string specKodeverk);
        /// <summary>
        /// Add a new specification element
        /// </summary>
        void AddSpec(string spec, string specKodeverk);

        /// <summary>
        /// Steps into the next diagnosis comment
        /// </summary>
        bool TargetDiagComment();

        /// <summary>
        /// Gets the diagnosis comment as coded concept
        /// </summary>
        void GetDiagComment(out string concept);

        /// <summary>
        /// Gets the diagnosis comment as coded concept
        /// </summary>
        void GetDiagComment(out string concept, out string conceptKodeverk);
        
        /// <summary>
        /// Adds a new diagnosis comment as coded concept taking the 
        /// current position as parent
        /// </summary>
        void AddDiagCommentTarget(string concept);

        /// <summary>
        /// Adds a new diagnosis comment as coded concept taking the 
        /// current position as parent
        /// </summary>
        void AddDiagCommentTarget(string concept, string conceptKodeverk);

        /// <summary>
        /// Retreives the information that the current step in informationItem has 
        /// of the immediate child element medication 
        /// </summary>
        /// <param name="drugId">Id of the drug (ATC code for FIKODK)</param>
        /// <param name="dosageCoded">Dose that would have been prescribed if medicine would 
        /// have been made available (DAND codeverk)</param>
        /// <param name="comment">Comment on substituation given by pharmacist</param>
        /// <param name="status">Status of informationItem</param>
        /// <param name="form">Form of medication</param>
        /// <param name="routeOfAdm">Route of administration</param>
        /// <param name="intendedDuration">Intended duration of treatment</param>
        /// <param name="intendedDurationKode">Umit of intended duration</param>
        /// <param name="quantitySupplied">Quantity of medicine supplied</param>
        /// <param name="quantitySuppliedKode">Smallest unit available of medicine</param>
        /// <param name="unitDose">Quantity pr. dose</param>
        /// <param name="unitDoseKode">Smallest unit used for treatment (tablet, capsule)</param>
        /// <param name="dosageText">Dosage as narrative text</param>
        void GetMedication(out string drugId, out string dosageCoded, out string comment,
                    out string status, out string form, out string routeOfAdm,
                    out string intendedDuration, out string intendedDurationKode, 
                    out string quantitySupplied, out string quantitySuppliedKode,
                    out string unitDose, out string unitDoseKode, out string dosageText);
        /// <summary>
        /// Adds an medication element beneath the current informationItem element
        /// </summary>
        /// <param name="drugId">Id of the drug (ATC code for FIKODK)</param>
        /// <param name="dosageCoded">Dose that would have been prescribed if medicine would 
        /// have been made available (DAND codeverk)</param>
        /// <param name="comment">Comment on substituation given by pharmacist</param>
        /// <param name="status">Status of informationItem</param>
        /// <param name="form">Form of medication</param>
        /// <param name="routeOfAdm">Route of administration</param>
        /// <param name="intendedDuration">Intended duration of treatment</param>
        /// <param name="intendedDurationKode">Umit of intended duration</param>
        /// <param name="quantitySupplied">Quantity of medicine supplied</param>
        /// <param name="quantitySuppliedKode">Smallest unit available of medicine</param>
        /// <param name="unitDose">Quantity pr. dose</param>
        /// <param name="unitDoseKode">Smallest unit used for treatment (tablet, capsule)</param>
        /// <param name="dosageText">Dosage as narrative text</param>
        void AddMedication(string drugId, string dosageCoded, string comment,
                    string status, string form, string routeOfAdm,
                    string intendedDuration, string intendedDurationKode,
                    string quantitySupplied, string quantitySuppliedKode,
                    string unitDose, string unitDoseKode, string dosageText);

        /// <summary>
        /// Steps into the observation element
        /// </summary>
        void TargetObservation();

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
        void AddObservationTarget(string description, string comment);

        /// <summary>
        /// Steps into the codedDescr target
        /// </summary>
        void TargetCodedDescr();
        /// <summary>
        /// Retreives the coded descr ie ATC code of procedure
        /// </summary>
        void GetCodedDescr(out string concept);

        /// <summary>
        /// Retreives the coded descr ie ATC code of procedure
        /// </summary>
        void GetCodedDescr(out string concept, out string conceptKodeverk);
        
        /// <summary>
        /// Adds a coded descr ie ATC code of procedure
        /// </summary>
        void AddCodedDescrTarget(string concept);

        /// <summary>
        /// Adds a coded descr ie ATC code of procedure
        /// </summary>
        void AddCodedDescrTarget(string concept, string conceptKodeverk);

        /// <summary>
        /// Step in to the next comment element of the resultItem message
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
        bool TargetNextCodedComment();

        /// <summary>
        /// Retreives contents of codedComment element.
        /// </summary>
        void GetCodedComment(out string concept);

        /// <summary>
        /// Retreives contents of codedComment element.
        /// </summary>
        void GetCodedComment(out string concept, out string conceptKodeverk);
        
        /// <summary>
        /// Adds a new codedComment element with current position as the link
        /// </summary>
        void AddCodedCommentTarget(string concept);

        /// <summary>
        /// Adds a new codedComment element with current position as the link
        /// </summary>
        void AddCodedCommentTarget(string concept, string conceptKodeverk);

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
        void GetRefDoc(out DateTime? issueDate, out string msgType, out string id,
            out string mimeType, out string description, out string compression,
            out string fileReference, out string content);
        /// <summary>
        /// Retreives the non-content attributes of the refDoc element
        /// </summary>
        void GetRefDocStream(out DateTime? issueDate, out string msgType, out string id,
            out string mimeType, out string description, out string compression,
            out string fileReference, out MemoryStream content); 

        /// <summary>
        /// Adds a new refDoc element with current position as the link
        /// </summary>
        void AddRefDocTarget(DateTime? issueDate, string msgType, string id,
            string mimeType, string description, string compression, string fileReference,
            string content);
        /// <summary>
        /// Adds a new refDoc element with current position as the link
        /// </summary>
        void AddRefDocStreamTarget(DateTime? issueDate, string msgType, string id,
            string mimeType, string description, string compression, string fileReference,
            MemoryStream content);
        #endregion

        #region "Navigation"
        /// <summary>
        /// Take one step out of the xml tree
        /// </summary>
        void StepOut();

        /// <summary>
        /// Step in to the address of the message
        /// This can be used for reading or writing
        /// </summary>
        bool TargetAddress();

        #endregion
    }
}
