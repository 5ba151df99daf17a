/*
 * Turns a parsed epikrise message into the adapter values the HSPro side needs. The constructor
 * walks the handler's cursor through the service report, patient, requester and copy-destination
 * sections, storing what it reads in readonly fields. It then validates the patient identifier and
 * passes it, with the recipient department, to HsProAdapterHelper. That helper supplies the
 * person, institution, employee id, journal type, child record, deviation text and message log.
 * After construction every property only returns stored state, except PatientName, which
 * NameHelper reformats on each read.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.AdapterHelper;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using NHibernate;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{
    class EpikriseAdapter : MessageAdapterBase
    {
        private readonly DateTime? _patientDateOfBirth;
        private readonly DateTime? _patientDateOfDeath;
        private readonly string _patientIdByRequester;
        private readonly string _patientIdByServProvider;
        private readonly string _patientName;
        private readonly Id? _patientOffId;
        private readonly string _patientSex;
        /// <summary>
        /// A struct, so when the requester has no department this stays default(Id), with both
        /// IdType and IdValue null rather than absent.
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
        private ISession _session;
        /// <summary>
        /// Created at declaration, so a message with no copy destinations yields an empty list,
        /// never null.
        /// </summary>
        private readonly List<Id> _copyDestRecipientId = new List<Id>();

        /// <summary>
        /// Each Target call that returns true moves the handler into a section and is paired with
        /// exactly one StepOut. That pairing puts the handler back at the same level before the
        /// next section is targeted, so later Target calls start from the level they expect.
        /// </summary>
        public EpikriseAdapter(IEpikriseHandler epikrise, ISession session, string connectionString, string provider)
            : base(epikrise)
        {
            _session = session;
            // Extract data of interest from message
            epikrise.TargetServRprt();

            // Extract data about the patient
            if (epikrise.TargetPatient())
            {
                string idType;
                string id;
                // The two identifier parts come out as separate strings and are paired into an Id
                // below; the other outputs go straight into the fields.
                epikrise.GetPatient(out _patientSex, out _patientDateOfBirth, out _patientDateOfDeath, out _patientName,
                                    out _patientIdByServProvider, out _patientIdByRequester, out id, out idType);
                _patientOffId = new Id(id, idType);
                epikrise.StepOut();
            }

            // Target the requester
            if (epikrise.TargetRequester())
            {
                // Get recipient department
                if (epikrise.TargetHCP())
                {
                    if (epikrise.TargetInst())
                    {
                        // Only the first department under the requester's institution is read; the
                        // copy destinations below use a loop instead.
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

            // Target copy recipients
            while (epikrise.TargetNextCopyDest())
            {
                // Extract data about copy recipients
                if (epikrise.TargetHCP())
                {
                    if (epikrise.TargetInst())
                    {
                        // Every department of every copy destination is appended in the order met;
                        // for example, two copy destinations with one and two departments give
                        // three Ids.
                        while (epikrise.TargetNextDept())
                        {
                            _copyDestRecipientId.Add(GetRecipientDepartmentId(epikrise));
                        }
                        epikrise.StepOut();
                    }
                    epikrise.StepOut();
                }
                
            }

            _subject = "Mottatt epikrise";

            // HSPro specific stuff
            IHsProAdapterHelper hsProAdapterHelper = new HsProAdapterHelper(_session, string.Empty);
            // Null when the message had no patient section, and that null is then handed to the
            // validator.
            string patIdValue = PatientId != null ? (PatientId.Value).IdValue : null;
            if (!Validator.IsFodselsnummerDnummerOrHnummer(patIdValue))
            {
                // Thrown before HandleMessage, so no HSPro lookup runs for an identifier that
                // fails validation.
                throw new SSNNegativeAppRecException(string.Format("Ugyldig fødselsnummer [{0}]", patIdValue));
            }

            // RecipientDepartmentId wraps the struct field and so is never null; without a
            // department both strings come out null from default(Id).
            string recDeptIdValue = RecipientDepartmentId != null ? (RecipientDepartmentId.Value).IdValue : null;
            string recDeptIdType = RecipientDepartmentId != null ? (RecipientDepartmentId.Value).IdType : null;
            // The out arguments may target the readonly fields only because this runs inside the
            // constructor.
            hsProAdapterHelper.HandleMessage(patIdValue, recDeptIdType, recDeptIdValue, out _person, out _instans,
                                             out _ansattId, out _journaltypeInstans, out _barn);
            _avvik = hsProAdapterHelper.Avvik;
            _messageLog = hsProAdapterHelper.MesageLog;
        }

        #region MessageAdapterBase overrides

        public override string Subject
        {
            get { return _subject; }
        }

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

        public override string PatientName
        {
            get { return NameHelper.FormatName(_patientName); }
        }

        public override List<Id> CopyDestRecipientId
        {
            get { return _copyDestRecipientId; }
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
        /// Reads the current department; the phone number and postcode are discarded, and the Id is
        /// built with the department id as IdValue and its type as IdType.
        /// </summary>
        private static Id GetRecipientDepartmentId (IEpikriseHandler epikrise)
        {
            string telefonnummer, postnummer, deptId, deptIdType;
            epikrise.GetDept(out telefonnummer, out postnummer, out deptId, out deptIdType);
            return new Id(deptId, deptIdType);
        }
        public override IList<MessageLog> MessageLog
        {
            get { return _messageLog; }
        }
        #endregion
    }
}
