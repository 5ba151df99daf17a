/*
 * Adapts a MsgHead handler in three independent steps, each restarting the cursor at MsgInfo. The
 * first reads the patient's person fields and keeps only the first patient ident as PatientId. The
 * second keeps the first ident of the receiving organisation as RecipientInstitutionId. The third
 * walks every other receiver and records the first ident of its organisation, patient or HCP. Sex,
 * date of birth and nationality are extra properties not on the base adapter, so callers reach
 * them only through this type.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1.MessageDataAdapter
{
    internal class MsgHeadAdapter : MessageAdapterBase
    {
        /// <summary>
        /// Not nullable. When the receiver has no organisation it stays default, with null value
        /// and type, yet RecipientInstitutionId still has a value.
        /// </summary>
        private readonly Id _recipientId;
        private readonly DateTime? _dateOfBirth;
        private readonly string _familyName;
        private readonly string _givenName;
        private readonly string _middleName;
        private readonly string _nationality;
        private readonly Id? _patientId;
        private readonly string _sex;
        private readonly List<Id> _recipientCopyDestId = new List<Id>();

        public MsgHeadAdapter(IMsgHeadHandler msgHead)
            : base(msgHead)
        {
            {
                // Each step calls TargetMsgInfo first, so it does not depend on where the previous
                // step left the cursor.
                msgHead.TargetMsgInfo();
                if (msgHead.TargetPatient())
                {
                    msgHead.GetPerson(out _familyName, out _middleName, out _givenName,out _dateOfBirth, out _sex, out _nationality);

                    string idValue;
                    string idType;
                    string codingSystem;
                    // The return value is ignored, so the patient id is built even when no ident
                    // was found. The empty loop below then steps through any remaining idents
                    // without keeping them.
                    msgHead.GetNextIdentWithKodeverk(out idValue, out idType, out codingSystem);
                    _patientId = new Id (idValue, idType);

                    while (msgHead.GetNextIdentWithKodeverk(out idValue, out idType, out codingSystem))
                    {
                    }
                }
            }
            {
                msgHead.TargetMsgInfo();
                msgHead.TargetReceiver();
                if (msgHead.TargetOrganisation())
                {
                    msgHead.TargetOrganisation();
                    string idValue;
                    string idType;
                    msgHead.GetNextIdent(out idValue, out idType);
                    _recipientId = new Id( idValue, idType);

                    while (msgHead.GetNextIdent(out idValue, out idType))
                    {
                    }
                }
            }
            {
                msgHead.TargetMsgInfo();
                while (msgHead.TargetNextOtherReceiver())
                {
                    // Checked in order organisation, patient, HCP. The first that is found
                    // supplies one copy-destination id for this receiver.
                    if (msgHead.TargetOrganisation() || msgHead.TargetPatient() || msgHead.TargetHCP())
                    {
                        string idValue;
                        string idType;
                        msgHead.GetNextIdent(out idValue, out idType);
                        _recipientCopyDestId.Add(new Id(idValue, idType));
                        while (msgHead.GetNextIdent(out idValue, out idType))
                        {
                        }
                    }
                }
            }
        }

        public override Id? PatientId
        {
            get { return _patientId; }
        }

        public string Sex
        {
            get { return _sex; }
        }

        public DateTime? DateOfBirth
        {
            get { return _dateOfBirth; }
        }

        public string Nationality
        {
            get { return _nationality; }
        }

        public override Id? RecipientInstitutionId
        {
            get { return _recipientId; }
        }

        public override string PatientName
        {
            get
            {
                // Null parts join as empty. Given "A", middle null and family "F" give "A "
                // trimmed to "A", then "F, A". With all parts null the result is ",".
                string middleAndGivenName = string.Join(" ", new[] { _givenName, _middleName }).Trim();

                return string.Join(", ", new[] { _familyName, middleAndGivenName }).Trim();
            }
        }
    }
}
