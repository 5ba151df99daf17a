/*
 * Turns a parsed lab answer report into the adapter values the HSPro side needs. The constructor
 * moves the handler's cursor through the service report, patient, requester and copy-destination
 * sections and keeps what it reads in readonly fields. It rejects a patient identifier that fails
 * Validator. It then lets HsProAdapterHelper resolve the person, institution, employee id, journal
 * type, child record, deviation text and message log from the patient id and recipient department.
 * Properties return the stored values; PatientName alone is recomputed through NameHelper on every
 * read.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.AdapterHelper;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using NHibernate;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{
    class SvarrapportAdapter : MessageAdapterBase
    {
        private readonly string _patientBasisForHealthServices;
        private readonly DateTime? _patientDateOfBirth;
        private readonly DateTime? _patientDateOfDeath;
        private readonly string _patientIdByRequester;
        private readonly string _patientIdByServProvider;
        private readonly string _patientName;
        private readonly Id? _patientOffId;
        private readonly string _patientRelation;
        private readonly string _patientSex;
        /// <summary>
        /// Non-nullable, so if no department is found it stays default(Id) with null IdType and
        /// IdValue.
        /// </summary>
        private readonly Id _recipientDepartmentId;
        private readonly string _subject;
        private readonly Person _person;
        private readonly Domain.Instans _instans;
        private readonly string _ansattId;
        private readonly JournaltypeInstans _journaltypeInstans;
        private readonly Barn _barn;
        private readonly string _avvik;
        private readonly IList<MessageLog> _messageLog;
        /// <summary>
        /// Initialised here, so CopyDestRecipientId is an empty list rather than null when the
        /// report has no copy destinations.
        /// </summary>
        private readonly List<Id> _copyDestRecipientId = new List<Id>();
        private ISession _session;

        /// <summary>
        /// Every Target call that returns true enters a section and needs one matching StepOut
        /// before the next section is targeted; the HCP, Inst and Dept nesting is unwound in
        /// reverse.
        /// </summary>
        public SvarrapportAdapter(ILabsvarHandler labsvar, ISession session, string connectionString, string provider)
            : base(labsvar)
        {
            _session = session;
            // Extract data of interest from message
            labsvar.TargetServReport();

            // Extract data about the patient
            if (labsvar.TargetPatient())
            {
                string idType, id;
                // Unlike the epikrise patient read, this also yields the basis for health services
                // and the patient relation; id and idType are combined into one Id below.
                labsvar.GetPatient(out _patientBasisForHealthServices, out _patientSex, out _patientDateOfBirth,
                                   out _patientDateOfDeath,
                                   out _patientName, out _patientIdByServProvider, out _patientIdByRequester, out id, out idType, out _patientRelation);
                _patientOffId = new Id(id, idType);
                labsvar.StepOut();
            }

            // Target the requester
            labsvar.TargetRequester();

            // Get recipient department
            if (labsvar.TargetHCP())
            {
                if (labsvar.TargetInst())
                {
                    // Only the first department of the requester's institution becomes the
                    // recipient.
                    if (labsvar.TargetNextDept())
                    {
                        _recipientDepartmentId = GetRecipientDepartmentId(labsvar);
                        labsvar.StepOut();
                    }
                    labsvar.StepOut();
                }
                labsvar.StepOut();
            }
            labsvar.StepOut();

            // Target copy recipients
            while (labsvar.TargetNextCopyDest())
            {
                // Extract data about copy recipients
                if (labsvar.TargetHCP())
                {
                    if (labsvar.TargetInst())
                    {
                        // All departments of each copy destination are collected in reading order;
                        // copy destinations with two and one departments give three Ids.
                        while (labsvar.TargetNextDept())
                        {
                            _copyDestRecipientId.Add(GetRecipientDepartmentId(labsvar));
                        }
                        labsvar.StepOut();
                    }
                    labsvar.StepOut();
                }
                
            }

            _subject = "Mottatt svarrapport";

            // HSPro specific stuff
            IHsProAdapterHelper hsProAdapterHelper = new HsProAdapterHelper(_session, "");
            // Null when no patient section was present; the validator then receives null.
            string patIdValue = PatientId != null ? (PatientId.Value).IdValue : null;
            if (!Validator.IsFodselsnummerDnummerOrHnummer(patIdValue))
            {
                // Raised before HandleMessage, so the HSPro lookup never runs for an invalid
                // identifier.
                throw new SSNNegativeAppRecException(string.Format("Ugyldig fødselsnummer [{0}]", patIdValue));
            }
                
            // The property wraps a struct and is never null, so these checks always pass; without
            // a department both strings are null.
            string recDeptIdValue = RecipientDepartmentId != null ? (RecipientDepartmentId.Value).IdValue : null;
            string recDeptIdType = RecipientDepartmentId != null ? (RecipientDepartmentId.Value).IdType : null;
            // The out arguments fill readonly fields, which is legal only inside the constructor.
            hsProAdapterHelper.HandleMessage(patIdValue, recDeptIdType, recDeptIdValue, out _person,
                                             out _instans, out _ansattId, out _journaltypeInstans, out _barn);
            // The deviation text and message log are copied from the helper once HandleMessage has
            // returned.
            _avvik = hsProAdapterHelper.Avvik;
            _messageLog = hsProAdapterHelper.MesageLog;
        }

        #region MessageAdapterBase overrides

        public override string Subject
        {
            get{return _subject;}
        }

        public override List<Id> CopyDestRecipientId
        {
            get { return _copyDestRecipientId; }
        }

        public override Id? RecipientDepartmentId
        {
            get { return _recipientDepartmentId; }
        }

        public DateTime? PatientDateOfBirth
        {
            get { return _patientDateOfBirth; }
        }

        public DateTime? PatientDateOfDeath
        {
            get { return _patientDateOfDeath; }
        }

        public string PatientIdByRequester
        {
            get { return _patientIdByRequester; }
        }

        public string PatientIdByServProvider
        {
            get { return _patientIdByServProvider; }
        }

        public override Id? PatientId
        {
            get { return _patientOffId; }
        }

        public string PatientSex
        {
            get { return _patientSex; }
        }

        public string PatientBasisForHealthServices
        {
            get { return _patientBasisForHealthServices; }
        }

        public string PatientRelation
        {
            get { return _patientRelation; }
        }

        public override string PatientName
        {
            // Formatted on each read, so the field keeps the name exactly as the message had it.
            get { return NameHelper.FormatName(_patientName); }
        }

        public override string AnsattId
        {
            get { return _ansattId; }
        }

        public override string Avvik
        {
            get { return _avvik; }
        }

        public override Barn Barn
        {
            get { return _barn; }
        }

        public override Domain.Instans Instans
        {
            get { return _instans; }
        }

        public override JournaltypeInstans JournaltypeInstans
        {
            get { return _journaltypeInstans; }
        }

        public override Person Person
        {
            get { return _person; }
        }

        /// <summary>
        /// The phone number and postcode are read and dropped; the department id becomes IdValue
        /// and its type becomes IdType.
        /// </summary>
        private static Id GetRecipientDepartmentId (ILabsvarHandler labsvar)
        {
            string telefonnummer;
            string postnummer;
            string deptId;
            string deptIdType;
            labsvar.GetDept(out telefonnummer, out postnummer, out deptId, out deptIdType);
            return new Id(deptId, deptIdType);
        }
        public override IList<MessageLog> MessageLog
        {
            get { return _messageLog; }
        }
        #endregion
    }
}
