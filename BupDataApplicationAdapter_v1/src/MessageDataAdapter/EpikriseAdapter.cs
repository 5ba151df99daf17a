/*
 * Reads patient details, the recipient department and every copy receiver's departments from an
 * epikrise handler once, in the constructor, and exposes them through read-only properties,
 * several of which override MessageAdapterBase. The handler works as a cursor: each Target call
 * moves into a child element and returns false when it is absent, and StepOut moves back up.
 * Because values are captured in readonly fields, later property reads never touch the handler.
 * Missing elements leave the matching fields null and the copy list empty.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1.MessageDataAdapter
{
    internal class EpikriseAdapter : MessageAdapterBase
    {
        /// <summary>
        /// The patient fields stay null when there is no patient element, since they are only
        /// assigned inside that branch.
        /// </summary>
        private readonly DateTime? _patientDateOfBirth;
        private readonly DateTime? _patientDateOfDeath;
        private readonly string _patientIdByRequester;
        private readonly string _patientIdByServProvider;
        private readonly string _patientName;
        private readonly Id? _patientOffId;
        private readonly string _patientSex;
        private readonly Id? _recipientDepartmentId;
        /// <summary>
        /// Initialised here so CopyDestRecipientId gives an empty list, not null, when there are no
        /// copy receivers; the same list instance is handed out each time.
        /// </summary>
        private readonly List<Id> _copyDestRecipientId = new List<Id>();

        /// <summary>
        /// Each successful Target call is paired with a StepOut, so the cursor is back at the
        /// report level before the copy receivers are walked.
        /// </summary>
        public EpikriseAdapter(IEpikriseHandler epikrise)
            : base(epikrise)
        {
            // The result is ignored, so the steps below run whether or not this target succeeds.
            epikrise.TargetServRprt();

            if (epikrise.TargetPatient())
            {
                string offIdType;
                string offId;

                epikrise.GetPatient(out _patientSex, out _patientDateOfBirth, out _patientDateOfDeath, out _patientName, out _patientIdByServProvider, out _patientIdByRequester, out offId, out offIdType);
                // An Id is built whenever the patient element exists, even if offId comes back
                // null, so PatientId then has a value.
                _patientOffId = new Id (offId,offIdType);
                epikrise.StepOut();
            }

            // The recipient department is the first department of the requester's institution.
            if (epikrise.TargetRequester())
            {
                if (epikrise.TargetHCP())
                {
                    if (epikrise.TargetInst())
                    {
                        // Just one TargetNextDept call is made, so later departments of the
                        // institution are not read.
                        if (epikrise.TargetNextDept())
                        {
                            _recipientDepartmentId = GetRecipientDepartmentId(epikrise);
                            epikrise.StepOut();
                        }
                        epikrise.StepOut();
                    }
                    epikrise.StepOut();
                }
                epikrise.StepOut();
            }

            // All departments of every copy receiver are added to the copy list.
            while (epikrise.TargetNextCopyDest())
            {
                if (epikrise.TargetHCP())
                {
                    if (epikrise.TargetInst())
                    {
                        // Each call moves to the next department, so an institution with two
                        // departments adds two entries.
                        while (epikrise.TargetNextDept())
                        {
                            _copyDestRecipientId.Add(GetRecipientDepartmentId(epikrise));
                        }
                        epikrise.StepOut();
                    }
                    epikrise.StepOut();
                }
            }
        }

        /// <summary>
        /// Null when the requester, HCP, institution or department element is missing.
        /// </summary>
        public override Id? RecipientDepartmentId
        {
            get { return _recipientDepartmentId; }
        }

        public override Id? PatientId
        {
            get { return _patientOffId; }
        }

        public string PatientSex
        {
            get { return _patientSex; }
        }

        public DateTime? PatientDateOfBirth
        {
            get { return _patientDateOfBirth; }
        }

        public DateTime? PatientDateOfDeath
        {
            get { return _patientDateOfDeath; }
        }

        public string PatientIdByServProvider
        {
            get { return _patientIdByServProvider; }
        }

        public string PatientIdByRequester
        {
            get { return _patientIdByRequester; }
        }

        /// <summary>
        /// A name without a comma is reordered to "Surname, Given".
        /// </summary>
        public override string PatientName
        {
            get { return NameHelper.FormatName(_patientName); }
        }

        public override List<Id> CopyDestRecipientId
        {
            get { return _copyDestRecipientId; }
        }

        /// <summary>
        /// Reads the department under the cursor; the department and institution names are
        /// discarded, and only the official id and its type are kept.
        /// </summary>
        private static Id GetRecipientDepartmentId(IEpikriseHandler epikrise)
        {
            string deptName;
            string institutionName;
            string offIdType;
            string offId;
            epikrise.GetDept(out deptName, out institutionName, out offId, out offIdType);
            return new Id ( offId, offIdType);
        }
    }
}
