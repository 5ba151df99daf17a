/*
 * Sets out, without implementation, the members a handler must provide to read and build a
 * Rekvisisjon message, and inherits IKithMessage and ICompleteMessage, whose members an
 * implementer must also supply. Navigation uses Target and TargetNext methods, mostly returning
 * bool, and StepOut. Get methods return a node's fields through out parameters, and Add or
 * Add...Target methods write them. No Get or Add method names the node it works on, so its effect
 * depends on where earlier Target, Add...Target and StepOut calls have left the implementing
 * object. Requester, service provider and copy destination have no party-specific members, so
 * their HCP, Inst, HCProf, Dept, HCPerson, address and id details all go through the single set
 * declared here.
 */
using System;
using System.IO;
using System.Xml.XPath;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.Interfaces
{
	/// <summary>
	/// Interface for Rekvisisjon
	/// </summary>
	public interface IRekvisisjonHandler : Kith.Interfaces.IKithMessage, Common.Interfaces.ICompleteMessage
	{
		# region navigation
		/// <summary>
		/// Takes and returns nothing, so unlike the bool Target methods it reports no outcome.
		/// </summary>
		void StepOut();
        #region servReq
        /// <summary>
        /// Returns void, while the Target methods that follow it return bool.
        /// </summary>
        void TargetServReq();

		/// <summary>
		/// Get 
		/// </summary> 

		void GetReasonAsText(
			out string heading,
			out string textResultValue
			);

		/// <summary>
		/// Takes the same two strings that GetReasonAsText returns, in the same order;
		/// TargetNextReasonAsText positions on further entries.
		/// </summary>
		void AddReasonAsTextTarget(
			string heading,
			string textResultValue
			);
		bool TargetPatient();

		bool TargetRequester();

		bool TargetServProvider();
        #endregion

        #region HCP
        /// <summary>
        /// TargetInst and TargetHCProf line up with the isInst and isHCProf flags returned by
        /// GetHCP.
        /// </summary>
        bool TargetHCP();
        bool TargetInst();
        bool TargetHCProf();
        bool TargetNextDept();
        bool TargetNextHCPerson();
        #endregion

        #region address


        bool TargetAddress();

        bool TargetNextReasonAsText();
	    #endregion

		#endregion

		#region Rekvisisjon
		/// <summary>
		/// Get rekvisisjon 
		/// </summary>
		/// <param name="type"></param> 
		/// <param name="MsgVersion"></param> 
		/// <param name="MIGversion"></param> 
		/// <param name="genDate"></param> 
		/// <param name="msgId"></param>
		/// <param name="status"></param> 
		void GetRekvisisjon(
			out string type,
			out string MsgVersion,
			out string MIGversion,
			out DateTime genDate,
			out string msgId,
			out string status
		);
        /// <summary>
        /// The one-argument overload takes no msgId, so the caller cannot supply it; the
        /// two-argument overload lets the caller set it.
        /// </summary>
        void CreateRekvisisjon(string status);
        void CreateRekvisisjon(string msgId, string status);
        #endregion
        #region servReq

        #region sdf
        /// <summary>
        /// Get 
        /// </summary> 
        void GetServReq(
            out string servType,
            out DateTime? issueDate,
            out string paymentCat,
            out string reqComment,
            out string ack,
            out string msgDescr,
            out string id);

        /// <summary>
        /// Same seven values as GetServReq, in the same order; only issueDate is nullable.
        /// </summary>
        void AddServReqTarget(
            string servType,
            DateTime? issueDate,
            string paymentCat,
            string reqComment,
            string ack,
            string msgDescr,
            string id);

        #endregion
        #endregion

        #region patient
        /// <summary>
        /// Eight outputs; dateOfBirth and dateOfDeath are DateTime? and may each be null.
        /// </summary>
        void GetPatient(
			out string basisForHealthServices,
			out string sex,
			out DateTime? dateOfBirth,
			out DateTime? dateOfDeath,
			out string name,
			out string idByRequester,
			out string offId,
			out string typeOffId);
		/// <summary>
		/// Same eight values as GetPatient, in the same order.
		/// </summary>
		void AddPatientTarget(
			string basisForHealthServices,
			string sex,
			DateTime? dateOfBirth,
			DateTime? dateOfDeath,
			string name,
			string idByRequester,
			string offId,
			string typeOffId);
        #endregion

        #region copyDest
        bool TargetNextCopyDest();
		/// <summary>
		/// Get 
		/// </summary> 
		void GetCopyDest(
			out string role);
		/// <summary>
		/// Takes only role; the communication details of each copy destination are written one set
		/// per call through AddCopyDestRole and read through GetNextCopyDestRole.
		/// </summary>
		void AddCopyDestTarget(
			string role); 
		/// <summary>
		/// Get 
		/// </summary> 
		bool GetNextCopyDestRole(
			out string msgType,
			out string reqComMethod,
			out string actComMethod);
		/// <summary>
		/// Get 
		/// </summary> 
		void AddCopyDestRole(
			string msgType,
			string reqComMethod,
			string actComMethod);
		#endregion

		#region refDoc
		bool TargetNextRefDoc();

		/// <summary>
		/// Same outputs as GetRefDocStream except content, which is a string here and a
		/// MemoryStream there.
		/// </summary>
		void GetRefDoc(
			out DateTime? issueDate,
			out string msgType,
			out string id,
			out string mimeType,
			out string description,
			out string compression,
			out string fileReference,
			out string content);

		void GetRefDocStream(
			out DateTime? issueDate,
			out string msgType,
			out string id,
			out string mimeType,
			out string description,
			out string compression,
			out string fileReference,
			out MemoryStream content);
		/// <summary>
		/// Accepts content only as a string, matching GetRefDoc rather than GetRefDocStream.
		/// </summary>
		void AddRefDocTarget(
			DateTime? issueDate,
			string msgType,
			string id,
			string mimeType,
			string description,
			string compression,
			string fileReference,
			string content);
        #endregion

        #region comment
        bool TargetNextComment();
		/// <summary>
		/// Get 
		/// </summary> 
		void GetComment(
			out string heading,
			out string textResultValue);
		/// <summary>
		/// Same two strings as GetComment, in the same order.
		/// </summary>
		void AddCommentTarget(
			string heading,
			string textResultValue); 
		#endregion

		#region infItem
		bool TargetNextInfItem();
		/// <summary>
		/// Get 
		/// </summary> 
		void GetInfItem(
			out string type,
			out DateTime? startDateTime,
			out DateTime? endDateTime,
			out DateTime? orgDate,
			out bool hasObservation);
		/// <summary>
		/// Takes no hasObservation, which GetInfItem reports; observation text is handled by
		/// GetObservation and AddObservation.
		/// </summary>
		void AddInfItemTarget(
			string type,
			DateTime? startDateTime,
			DateTime? endDateTime,
			DateTime? orgDate); 
		#endregion
        #region address
        /// <summary>
        /// Get 
        /// </summary> 
        void GetAddress(
            out string type,
            out string streetAdr,
            out string postalCode,
            out string city,
            out string county,
            out string country,
            out string cityDistr);
        /// <summary>
        /// Takes cityDistrText in addition to the seven values GetAddress returns, so copying an
        /// address from getter to adder needs that eighth value supplied separately.
        /// </summary>
        void AddAddress(
            string type,
            string streetAdr,
            string postalCode,
            string city,
            string county,
            string country,
            string cityDistr,
            string cityDistrText);
        #endregion
        #region teleAddress
        /// <summary>
        /// Get 
        /// </summary> 
        bool GetNextTeleAddress(
            out string teleAddress);
        /// <summary>
        /// One tele address per call; GetNextTeleAddress reads one per call with a bool.
        /// </summary>
        void AddTeleAddress(
            string teleAddress);
        #endregion

        #region Requester

        #region requester
        /// <summary>
        /// Get 
        /// </summary> 
        void GetRequester(
            out string role);
        /// <summary>
        /// Takes no values even though GetRequester returns a role, and the same holds for
        /// AddServProviderTarget, so neither call sets a role.
        /// </summary>
        void AddRequesterTarget();
        #endregion

        #region servProvider
        void GetServProvider(
            out string role);
        void AddServProviderTarget();
        #endregion


        #region HCP
        /// <summary>
        /// isInst and isHCProf are outputs only; AddHCPTarget takes just medSpeciality, and
        /// institution or professional details have their own Add...Target methods.
        /// </summary>
        void GetHCP(
            out string medSpeciality,
            out bool isInst,
            out bool isHCProf);

        void AddHCPTarget(
            string medSpeciality);
        #endregion

        #region Inst
        void GetInst(
            out string name,
            out string id,
            out string typeId);

        /// <summary>
        /// Same three values as GetInst, in the same order.
        /// </summary>
        void AddInstTarget(
            string name,
            string id,
            string typeId);
        #endregion

        #region HCProf
        void GetHCProf(
            out string type,
            out string name,
            out string id,
            out string typeId);

        /// <summary>
        /// Same four values as GetHCProf, with type first.
        /// </summary>
        void AddHCProfTarget(
            string type,
            string name,
            string id,
            string typeId);
        #endregion

        #region Dept
        void GetDept(
            out string type,
            out string name,
            out string id,
            out string typeId
            );

        /// <summary>
        /// Same four values as GetDept, with type first.
        /// </summary>
        void AddDeptTarget(
            string type,
            string name,
            string id,
            string typeId
            );
        #endregion

        #region HCPerson
        void GetHCPerson(
            out string name,
            out string id,
            out string typeId
            );

        /// <summary>
        /// Same three values as GetHCPerson, in the same order.
        /// </summary>
        void AddHCPersonTarget(
            string name,      
            string id,
            string typeId
            ); 
		#endregion

		#region additionalId
		/// <summary>
		/// Returns id before type, in the same order AddAdditionalId takes them.
		/// </summary>
		bool GetNextAdditionalId(
			out string id,
			out string type);
		void AddAdditionalId(
			string id,
			string type);
        #endregion
        #endregion
        #region observation
        /// <summary>
        /// Two strings; AddObservation below takes them in the same order.
        /// </summary>
        void GetObservation(
            out string description,
            out string comment);
        void AddObservation(
            string description,
            string comment);
        #endregion
    }
}
