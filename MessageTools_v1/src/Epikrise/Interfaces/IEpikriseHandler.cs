/*
 * Declares the read and write members for an Epikrise message, on top of the members inherited
 * from four base interfaces. Most field groups come as a set: a parameterless Target or TargetNext
 * member returning void or bool, a Get member that hands values back through out parameters, and
 * an Add or Add...Target member that takes them as arguments. Repeated groups such as diagnoses,
 * events, comments and copy destinations are reached through bool-returning TargetNext or GetNext
 * members, so a caller can loop on the result. Every date is DateTime?, so null is allowed, except
 * genDate in GetEpikrise.
 */
using System;
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.Interfaces
{
	/// <summary>
	/// An implementer must also supply every member of the four base interfaces listed here.
	/// </summary>
	public interface IEpikriseHandler : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces.IKithMessage, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.ICompleteMessage, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IMessage, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces.IAppRecSupport	
	{

		/// <summary>
		/// One of the void Target members; most others in this interface return bool.
		/// </summary>
		void TargetServRprt();
		bool TargetPatient();
		bool TargetRequester();
		bool TargetServProvider();
		bool TargetNextRelServProvider();
		bool TargetHCP();
		bool TargetInst();
		bool TargetHCProf();
		bool TargetNextDept();
		bool TargetNextHCPerson();
		bool TargetNextPatientRelParty();
		bool TargetNextPatRelHCP();
		bool TargetNextServReq();
		bool TargetNextReasonAsText();
		/// <summary>
		/// Heading and text travel as a string pair; the same shape recurs for Result and Comment
		/// below.
		/// </summary>
		void GetReasonAsText(out string heading,out  string textResultValue);
		void AddReasonAsTextTarget(string heading,string textResultValue);
		/// <summary>
		/// Text codes are handled one string per call, and the getter returns bool.
		/// </summary>
		bool GetNextTextCode(out string textCode);
		void AddTextCode(string textCode);
		bool TargetNextDiagnosis();
		/// <summary>
		/// Each diagnosis getter and adder has an overload with conceptKodeverk and one without it;
		/// DiagComment, CodedDescr and CodedComment repeat this overload pattern.
		/// </summary>
		void GetDiagnosis(out string concept);
		void GetDiagnosis(out string concept,out string conceptKodeverk);
		void AddDiagnosisTarget(string concept);
		void AddDiagnosisTarget(string concept,string conceptKodeverk);
		bool TargetNextModifier();
		/// <summary>
		/// GetModifier yields one name, while AddModifierTarget takes nameKode and nameTekst
		/// separately, so the two signatures do not match field for field.
		/// </summary>
		void GetModifier(out string name);
		void AddModifierTarget(string nameKode,string nameTekst);
		bool GetNextValue(out string value,out string valueKodeverk);
		void AddValue(string value,string valueKodeverk);
		bool TargetNextEvent();
		/// <summary>
		/// genDate is the one non-nullable date in this interface; msgId comes back here and can be
		/// given to the CreateEpikrise overload that takes one.
		/// </summary>
		void GetEpikrise(out string type ,out string MsgVersion ,out string MIGversion ,out DateTime genDate ,out string msgId);
		void CreateEpikrise();
		void CreateEpikrise(string msgId);

		/// <summary>
		/// GetServRprt and AddServRprtTarget use the same eight fields in the same order, and both
		/// dates are nullable.
		/// </summary>
		void GetServRprt(out string servType,out DateTime? issueDate, out DateTime? apprDate, out string status, out string priority,out string ack,out string msgDescr, out string servProvId);
		void AddServRprtTarget(string servType, DateTime? issueDate, DateTime? apprDate, string status, string priority, string ack, string msgDescr, string servProvId);
		/// <summary>
		/// The Patient getter and adder share the same eight fields in the same order; dateOfBirth
		/// and dateOfDeath accept null.
		/// </summary>
		void GetPatient(out string sex, out DateTime? dateOfBirth,out  DateTime? dateOfDeath, out string name,out string idByServProvider,out string idByRequester,out string offId,out string typeOffId);
		void AddPatientTarget(string sex, DateTime? dateOfBirth, DateTime? dateOfDeath, string name, string idByServProvider, string idByRequester, string offId, string typeOffId);
		bool GetNextPatientPrecaution(out string precaution,out DateTime? startDateTime, out DateTime? endDateTime); 
		void GetAddress(out string type,out string streetAdr,out string postalCode,out string city, out string county,out string country, out string cityDistr);
		/// <summary>
		/// AddAddressTarget takes an eighth argument, cityDistrText, which GetAddress has no out
		/// parameter for.
		/// </summary>
		void AddAddressTarget(string type, string streetAdr, string postalCode, string city, string county, string country, string cityDistr,string cityDistrText);
		bool GetNextTeleAddress(out string teleAddress);
		void AddTeleAddress( string teleAddress);
		/// <summary>
		/// GetRequester and GetServProvider return a role as well as comMethod, but their adders
		/// take only comMethod.
		/// </summary>
		void GetRequester(out string role, out string comMethod);
		void AddRequesterTarget(string comMethod);
		void GetServProvider(out string role, out string comMethod);
		void AddServProviderTarget(string comMethod);
		void GetRelServProvider(out string relation, out string role);
		void AddRelServProviderTarget(string relation, string role);
		/// <summary>
		/// Besides three strings, GetHCP hands back isInst and isHCProf flags; AddHCPTarget takes
		/// only the three strings.
		/// </summary>
		void GetHCP(out string medSpeciality, out string partyIdByRequester, out string partyIdByServProv, out bool isInst, out bool isHCProf);
		void AddHCPTarget(string medSpeciality, string partyIdByRequester, string partyIdByServProv);
		/// <summary>
		/// The only Get member here whose return value is an object, an Inst, rather than void or
		/// bool.
		/// </summary>
		Inst GetInst(out string name, out string type, out string id, out string typeId);
		void AddInstTarget(string name, string type, string id, string typeId);
		void GetHCProf(out string type, out string position, out string name, out string id, out string typeId);
		void AddHCProfTarget(string type, string position, string name, string id, string typeId);
		void GetDept(out string type, out string name, out string id, out string typeId);
		void AddDeptTarget(string type, string name, string id, string typeId);
		void GetHCPerson(out string name,out string id, out string typeId);
		void AddHCPersonTarget(string name,string id,string typeId);
		/// <summary>
		/// Additional ids are handled one id and type pair per call, in the same order for the
		/// getter and the adder.
		/// </summary>
		bool GetNextAdditionalId(out string id,out string type);
		void AddAdditionalId(string id,string type);
		void GetPatientRelParty(out string relation, out string name, out string relPartyOffId);
		void AddPatientRelPartyTarget(string relation, string name, string relPartyOffId);
		/// <summary>
		/// GetPatRelHCP returns a role that AddPatRelHCPTarget does not take.
		/// </summary>
		void GetPatRelHCP(out string relation, out DateTime? startDateTime, out DateTime? endDateTime, out string role);
		void AddPatRelHCPTarget(string relation, DateTime? startDateTime, DateTime? endDateTime);
		void GetServReq(out string servType, out DateTime? issueDate, out DateTime? receiptDate, out string reqComment,out string msgDescr, out string id);
		void AddServReqTarget(string servType, DateTime? issueDate, DateTime? receiptDate, string reqComment, string msgDescr, string id);
		/// <summary>
		/// GetEvent reports hasPlannedEvent and hasReportedEvent flags, while AddEventTarget takes
		/// an extra expDurationKode and no flags.
		/// </summary>
		void GetEvent(out string servType,out string recipient,out string priority,out string admOutcome,out string expDuration, out string id, out bool hasPlannedEvent,out bool hasReportedEvent);
		void AddEventTarget(string servType, string recipient, string priority, string admOutcome, string expDuration, string expDurationKode, string id);
		void TargetPlannedEvent();
		void GetPlannedEvent(out string planningStage, out string statusOfPlan, out string planComment,out DateTime? planningDate,out DateTime? scheduledDate,out string adviceSendTo,out string expectedDelay, out string commentExpDuration,out string preparation,out string advice);
		/// <summary>
		/// The adder inserts expectedDelayKode between expectedDelay and commentExpDuration;
		/// GetPlannedEvent has no out parameter for it.
		/// </summary>
		void AddPlannedEventTarget(string planningStage, string statusOfPlan, string planComment,DateTime? planningDate,DateTime? scheduledDate, string adviceSentTo, string expectedDelay,string expectedDelayKode, string commentExpDuration, string preparation, string advice);
		/// <summary>
		/// The transport getter and adder share the same five strings in the same order.
		/// </summary>
		void GetTransportArr(out string responsibility, out string status, out string transportRequirement, out string escortRequired, out string comment);
		void AddTransportArr(string responsibility, string status, string transportRequirement, string escortRequired, string comment);
		void GetReportedEvent(out DateTime? startDateTime, out DateTime? endDateTime);
		void AddReportedEvent(DateTime? startDateTime, DateTime? endDateTime);
		void AddService(string servId,string medSpeciality,string admCat);
		void GetService(out string servId, out string medSpeciality, out string admCat);
		void AddAssRequest(DateTime? issueDate,string msgType,string id);
		/// <summary>
		/// Service-request references are a repeated group, read through a bool-returning getter
		/// and added one at a time.
		/// </summary>
		bool GetNextAssRequest(out DateTime? issueDate,out string msgType, out string id);
		bool TargetNextEventLocation();
		void GetEventLocation(out string role,out DateTime? startDateTime, out DateTime? endDateTime);
		void AddEventLocationTarget(string role, DateTime? startDateTime, DateTime? endDateTime);
		void TargetLocation();
		void GetLocation(out string type, out string description);
		void AddLocationTarget(string type, string description);
		/// <summary>
		/// Sub-locations are handled as one type and place pair per call, and the getter returns
		/// bool.
		/// </summary>
		bool GetNextSubLocation(out string type, out string place);
		void AddSubLocation(string type, string place);
		bool TargetNextInfItem();
		/// <summary>
		/// Besides its type and three dates, GetInfItem returns three flags, hasResultItem,
		/// hasMedication and hasObservation; AddInfItemTarget takes only the type and the dates.
		/// </summary>
		void GetInfItem(out string type, out DateTime? startDateTime, out DateTime? endDateTime,out DateTime? orgDate,out bool hasResultItem, out bool hasMedication, out bool hasObservation);
		void AddInfItemTarget(string type, DateTime? startDateTime, DateTime? endDateTime, DateTime? orgDate);
		void TargetResultItem();
		/// <summary>
		/// Four has-flags come back, one each for text, interval, numeric and date results;
		/// AddResultItemTarget takes only the four plain fields.
		/// </summary>
		void GetResultItem(out string servType,out DateTime? invDate,out string comment,out string devResultInd, out bool hasTextResult, out bool hasInterval, out bool hasNumRestult, out bool hasDateResult);
		void AddResultItemTarget(string servType, DateTime? invDate, string comment, string devResultInd);
		void TargetTextResult();
		/// <summary>
		/// The only Add member in this interface that has no parameters.
		/// </summary>
		void AddTextResultTarget();
		bool TargetResult();
		void GetResult(out string heading, out string textResultValue);
		void AddResultTarget(string heading, string textResultValue);
		/// <summary>
		/// Each interval bound comes with a Kode string, and the numeric result pairs its value
		/// with a Kode string; arithmeticComp stands alone.
		/// </summary>
		void GetInterval(out string low, out string lowKode,out string high,out string highKode);
		void AddInterval(string low, string lowKode, string high, string highKode);
		void GetNumResult(out string arithmeticComp, out string numResultValue, out string numResultValueKode);
		void AddNumResult(string arithmeticComp, string numResultValue, string numResultValueKode);
		void GetDateResult(out DateTime? dateResultValue);
		void AddDateResult(DateTime? dateResultValue);
		void TargetClinInv();
		/// <summary>
		/// ClinInv uses an id and idKodeverk pair, and specs repeat as spec and specKodeverk pairs
		/// through the bool-returning GetNextSpec.
		/// </summary>
		void GetClinInv(out string id,out string idKodeverk);
		void AddClinInvTarget(string id, string idKodeverk);
		bool GetNextSpec(out string spec,out string specKodeverk);
		void AddSpec(string spec,string specKodeverk);
		bool TargetDiagComment();
		void GetDiagComment(out string concept);
		void GetDiagComment(out string concept,out string conceptKodeverk);
		void AddDiagCommentTarget(string concept);
		void AddDiagCommentTarget(string concept, string conceptKodeverk);
		/// <summary>
		/// GetMedication and AddMedication share the same thirteen strings in the same order;
		/// intendedDuration, quantitySupplied and unitDose are each followed by a Kode string.
		/// </summary>
		void GetMedication(out string drugId,out string dosageCoded,out string comment,out string status,out string form,out string routeOfAdm,out string intendedDuration,out string intendedDurationKode,out string quantitySupplied,out string quantitySuppliedKode, out string unitDose, out string unitDoseKode, out string dosageText);
		void AddMedication(string drugId, string dosageCoded, string comment, string status, string form, string routeOfAdm, string intendedDuration, string intendedDurationKode, string quantitySupplied, string quantitySuppliedKode, string unitDose, string unitDoseKode, string dosageText);
		void TargetObservation();
		void GetObservation(out string description, out string comment);
		void AddObservationTarget(string description,string comment);
		void TargetCodedDescr();
		void GetCodedDescr(out string concept);
		void GetCodedDescr(out string concept,out string conceptKodeverk);
		void AddCodedDescrTarget(string concept);
		void AddCodedDescrTarget(string concept,string conceptKodeverk);
		bool TargetNextComment();
		void GetComment(out string heading,out string textResultValue);
		void AddCommentTarget(string heading,string textResultValue);
		bool TargetNextCodedComment();
		void GetCodedComment(out string concept);
		void GetCodedComment(out string concept,out string conceptKodeverk);
		void AddCodedCommentTarget(string concept);
		void AddCodedCommentTarget(string concept,string conceptKodeverk);
		
		/// <summary>
		/// Copy destinations repeat through TargetNextCopyDest, and a further repeated triple of
		/// msgType and two communication methods is read with GetNextCopyDestRole.
		/// </summary>
		bool TargetNextCopyDest();		
		void GetCopyDest(out string role);
		void AddCopyDestTarget(string role);
		bool GetNextCopyDestRole(out string msgType, out string reqComMethod, out string actComMethod);
		void AddCopyDestRole(string msgType, string reqComMethod, string actComMethod);
		bool TargetNextRefDoc();
		/// <summary>
		/// Referenced documents come in two forms that differ only in how content is typed, a
		/// string or a MemoryStream; the other seven fields keep the same order in all four
		/// members.
		/// </summary>
		void GetRefDoc(out DateTime? issueDate, out string msgType, out string id, out string mimeType, out string description, out string compression, out string fileReference, out string content);
		void GetRefDocStream(out DateTime? issueDate, out string msgType, out string id, out string mimeType, out string description, out 	string compression, out string fileReference, out MemoryStream content);
		void AddRefDocTarget(DateTime? issueDate, string msgType, string id, string mimeType, string description, string compression, string fileReference, string content);
		void AddRefDocStreamTarget(DateTime? issueDate, string msgType, string id, string mimeType, string description, string compression, string fileReference, MemoryStream content);
		void StepOut();
		bool TargetAddress();
	}
}
