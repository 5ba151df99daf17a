using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces
{
    /// <summary>
    /// Contains methods for manipulating the AppRec message.
    /// </summary>
    public interface IAppRecHandler : IKithMessage, ICompleteMessage
    {
        /// <summary>
        /// Makes sure target is AdditionalCollectionId at the same level as it was when calling StepIn().
        /// </summary>
        void StepOut();

        /// <summary>
        /// Adds a new AppRec at the current position.
        /// </summary>
        /// <param name="softwareName">The name of the sending software system.</param>
        /// <param name="softwareVersion">The version of the sending software system.</param>
        /// <param name="genDate">The date this AppRec was generated.</param>
        /// <param name="status">Status of the incoming message.</param>
        void AddAppRec(string softwareName, string softwareVersion, DateTime genDate, AppRecCommon.AppRecStatus status);

        /// <summary>
        /// Gets the status of the incoming (original) message.
        /// </summary>
        AppRecCommon.Status GetStatus(out string error);

        /// <summary>
        /// Gets properties from the current IsAppRec element.
        /// </summary>
        /// <param name="msgType">Type of message that this is an AppRec for.</param>
        /// <param name="MIGVersion">Version of the message.</param>
        /// <param name="softwareName">The name of the sending software system.</param>
        /// <param name="softwareVersion">The version of the sending software system.</param>
        /// <param name="genDate">The date this AppRec was generated.</param>
        /// <param name="id">The Id of the original message.</param>
        /// <param name="status">Result of the processing of the incoming message.</param>
        void GetAppRec(out string msgType,
                        out string MIGVersion,
                        out string softwareName,
                        out string softwareVersion,
                        out DateTime genDate,
                        out string id,
                        out string status);

        /// <summary>
        /// Adds a new AppRec at the current position.
        /// </summary>
        /// <param name="softwareName">The name of the sending software system.</param>
        /// <param name="softwareVersion">The version of the sending software system.</param>
        /// <param name="genDate">The date this AppRec was generated.</param>
        /// <param name="status">Status of the incoming message.</param>
        void AddAppRec(string softwareName, string softwareVersion, DateTime genDate, string status);  //string for "2" or "10"

        /// <summary>
        /// Gets the OriginalMsgId (MsgInfo.Ack.OriginalMsgId.Id) from the message.
        /// </summary>
        /// <param name="msgType">The type of message that has been answered.</param>
        /// <param name="issueDate">The IssueDate of the message that has been answered.</param>
        /// <param name="id">The Id (OriginalMsgId) of the message that has been answered.</param>
        void GetOriginalMsgId(out string msgType, out DateTime issueDate, out string id);

        /// <summary>
        /// Adds the OriginalMsgId (MsgInfo.Ack.OriginalMsgId.Id) to the message.
        /// </summary>
        /// <param name="msgType">The type of message that has been answered.</param>
        /// <param name="issueDate">The IssueDate of the message that has been answered.</param>
        /// <param name="id">The Id (OriginalMsgId) of the message that has been answered.</param>
        void AddOriginalMsgId(string msgType, DateTime issueDate, string id);

        /// <summary>
        /// Gets error messages from the apprec message.
        /// </summary>
        /// <param name="error">error text</param>
        /// <param name="errorKodeverk">Kodeverk value for error</param>
        /// <returns>False if there are no more error elements</returns>
        bool GetNextError(out string error, out string errorKodeverk);

        /// <summary>
        /// Adds an error.
        /// </summary>
        /// <param name="error">Error message.</param>
        /// <param name="errorKodeverk">Error kodeverk (fx 4600000).</param>
        void AddError(string error, string errorKodeverk);

        /// <summary>
        /// Gets validation errors from the AppRec message.
        /// </summary>
        /// <param name="error">HCP Error elementets Error subelement</param>
        /// <param name="errorKodeverk">HCP Error elementets ErrorKodeverk subelement</param>
        /// <param name="errorDN">HCP Error elementets subelement ErrorDN</param>
        bool GetNextError(out string error, out string errorKodeverk, out string errorDN);
        
        /// <summary>
        /// Targets a MIG4 HCP under the patient/sender/receiver etc as specified when calling the methods.
        /// </summary>
        /// <param name="medSpeciality">MIG4 HCP spesialitet</param>
        void GetHCP(out string medSpeciality, out bool inst, out bool hcProf);
        
        /// <summary>
        /// Adds a sender
        /// </summary>
        /// <param name="medSpeciality">MIG4 HCP spesialitet</param>
        void AddSender(string medSpeciality);
        
        /// <summary>
        /// Adds a receiver
        /// </summary>
        /// <param name="medSpeciality">MIG4 HCP spesialitet</param>
        void AddReceiver(string medSpeciality);

        /// <summary>
        /// Targets an Address element under the MIG4 HCP, Patient, Notat element selected.
        /// </summary>
        /// <returns>Returns false if there are no more Address elements</returns>
        bool GetAddress(out string type,
                        out string streetAdr,
                        out string postalCode,
                        out string city,
                        out string county,
                        out string country,
                        out string cityDistr);

        /// <summary>
        /// Adds an Address element.
        /// </summary>
        void AddAddress(string type, string streetAdr, string postalCode, string city, string county, string country);

        /// <summary>
        /// Targets a TeleAddress element under the MIG4 HCP, Patient, Notat element selected.
        /// </summary>
        /// <returns>Returns false if there are no more elements</returns>
        bool GetNextTeleAddress(out string address);
        
        /// <summary>
        /// Adds a TeleAddress element.
        /// </summary>
        void AddTeleAddress(string address);

        /// <summary>
        /// Gets the properties from the HCProf element.
        /// </summary>
        void GetHCProf(out string type, out string name, out string id, out string typeId);

        /// <summary>
        /// Adds a HCProf.
        /// </summary>
        void AddHCProf(string type, string name, string id, string typeId);

        /// <summary>
        /// Gets the properties from the Inst element.
        /// </summary>
        void GetInst(out string name, out string id, out string typeId);

        /// <summary>
        /// Adds an Inst.
        /// </summary>
        void AddInst(string name, string id, string typeId);

        /// <summary>
        /// Gets the properties from the Dept element. Targets the next dept.
        /// </summary>
        void GetDept(out string type, out string name, out string id, out string typeId);

        /// <summary>
        /// Adds a Dept.
        /// </summary>
        void AddDept(string type, string name, string id, string typeId);

        /// <summary>
        /// Gets the properties from the hcPerson element. Targets the next person.
        /// </summary>
        void GetHCPerson(out string name, out string id, out string typeId);

        /// <summary>
        /// Adds a HCPerson.
        /// </summary>
        void AddHCPerson(string name, string id, string typeId);

        /// <summary>
        /// Gets the next id in the additional id collection.
        /// </summary>
        bool GetNextAdditionalId(out string id, out string type);

        /// <summary>
        /// Adds an additional id to the additional id collection.
        /// </summary>
        void AddAdditionalId(string id, string type);

        /// <summary>
        /// Makes the sender the current target for the HCP, Inst, HCProf, Dept, HCPerson, address
        /// and ident calls below. StepOut returns to the previous level.
        /// </summary>
        bool TargetSender();

        /// <summary>
        /// Same as TargetSender, but for the receiver.
        /// </summary>
        bool TargetReceiver();

        /// <summary>
        /// Moves the target to the Inst under the current HCP, for GetInst and the following
        /// address and ident calls.
        /// </summary>
        bool TargetInst();

        /// <summary>
        /// Moves the target to the HCProf under the current HCP, for GetHCProf.
        /// </summary>
        bool TargetHCProf();

        /// <summary>
        /// Each call moves on to the next Dept, so it walks the departments one by one before
        /// GetDept reads them.
        /// </summary>
        bool TargetNextDept();

        /// <summary>
        /// Each call moves on to the next HCPerson, used before GetHCPerson in the same way as
        /// TargetNextDept.
        /// </summary>
        bool TargetNextHCPerson();

    }
}
