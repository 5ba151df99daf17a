/*
 * Builds the message data for an incoming lab answer report by walking the ILabsvarHandler cursor
 * once, in the constructor, and caching what it reads in read-only fields. The walk reads the
 * optional patient, the first next department under the requester, and every department under each
 * copy destination, stepping out after each element it enters. The patient id is then checked.
 * That id and the recipient department are handed to HsProAdapterHelper.HandleMessage. The person,
 * Instans, employee id, journal type, child, Avvik and message log it yields are stored, and the
 * property overrides return them unchanged.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.HsPro.BusinessLogic.Helpers;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    /// <summary>
    /// Read-only view over one lab answer report: every value is fixed when the constructor
    /// returns, so each message needs its own instance.
    /// </summary>
    internal class SvarrapportAdapter : MessageAdapterBase
    {
        /// <summary>
        /// The patient fields are filled only when the report contains a patient element; otherwise
        /// they keep their default values.
        /// </summary>
        private readonly string _patientBasisForHealthServices;
        private readonly DateTime? _patientDateOfBirth;
        private readonly DateTime? _patientDateOfDeath;
        private readonly string _patientIdByRequester;
        private readonly string _patientIdByServProvider;
        private readonly string _patientName;
        /// <summary>
        /// Built from the official id value and type; it stays null when no patient element is
        /// present, which makes PatientId null as well.
        /// </summary>
        private readonly Id? _patientOffId;
        private readonly string _patientRelation;
        private readonly string _patientSex;
        /// <summary>
        /// Holds the first department found under the requester's institution; when none is found
        /// it keeps the default Id value.
        /// </summary>
        private readonly Id _recipientDepartmentId;
        /// <summary>
        /// Starts empty and is filled in document order, so CopyDestRecipientId is never null; the
        /// property hands out this same list instance.
        /// </summary>
        private readonly List<Id> _copyDestRecipientId = new List<Id>();
        private readonly string _subject;
        private readonly Person _person;
        private readonly Instans _instans;
        private readonly string _ansattId;
        private readonly JournaltypeInstans _journaltypeInstans;
        private readonly Barn _barn;
        private readonly string _avvik;
        private readonly IList<MessageLog> _messageLog;
        /// <summary>
        /// Assigned only in the constructor, where it is passed to the helper that resolves the
        /// domain records.
        /// </summary>
        private ISession _session;


        public SvarrapportAdapter(ILabsvarHandler labsvar, ISession session, string connectionString, string provider, ILog log, bool acceptInvalidSSN) : base(labsvar)
        {
            _session = session;

            // Each Target call moves the handler's cursor into a child element and returns whether
            // it was found; each StepOut leaves a level again, so the next lookup starts from the
            // right place.
            labsvar.TargetServReport();
            string offIdValue, offIdType;
            // [0-1] Pasientinformasjon
            if (labsvar.TargetPatient())
            {
                // GetPatient fills the patient fields through out parameters; the official id
                // arrives as separate value and type strings, which are combined into one Id just
                // below.
                labsvar.GetPatient(out _patientBasisForHealthServices, out _patientSex, out _patientDateOfBirth,
                                   out _patientDateOfDeath, out _patientName, out _patientIdByServProvider,
                                   out _patientIdByRequester, out offIdValue,
                                   out offIdType, out _patientRelation);
                _patientOffId = new Id(offIdValue, offIdType);
                labsvar.StepOut();
            }

            // The nested blocks step into requester, health-care party, institution and department
            // in turn, and each level is left by its own StepOut.
            labsvar.TargetRequester();
            // [1] Rekvirent info
            if (labsvar.TargetHCP())
            {
                if (labsvar.TargetInst())
                {
                    // [0-n] Neste mottaker av svarrapporten
                    if (labsvar.TargetNextDept())
                    {
                        // Only the first department is taken here, because this is an if and not a
                        // loop, unlike the copy destinations below, which collect every
                        // department.
                        _recipientDepartmentId = GetRecipientDepartmentId(labsvar);
                        labsvar.StepOut();
                    }

                    labsvar.StepOut();
                }
                labsvar.StepOut();
            }
            labsvar.StepOut();


            // Legacy kode for håndtering av kopimottaker i.f.b. med analysetjeneste
            while (labsvar.TargetNextCopyDest())
            {
                if (labsvar.TargetHCP())
                {
                    if (labsvar.TargetInst())
                    {
                        // Each department under a copy destination's institution adds one Id, so
                        // two copy destinations holding one and two departments give a list of
                        // three.
                        while (labsvar.TargetNextDept())
                        {
                            _copyDestRecipientId.Add(GetRecipientDepartmentId(labsvar));
                        }
                        labsvar.StepOut();
                    }
                    labsvar.StepOut();
                }
            }

            // The subject is the same fixed text for complete and partial messages.
            _subject = "Mottatt svarrapport"; // Benyttes ved komplett eller delmelding


            IHsProAdapterHelper mh = new HsProAdapterHelper(_session, string.Empty);
            // The person id is the official patient id value; with no patient element it is null,
            // and that null still reaches the validator unless acceptInvalidSSN is true.
            string tempPersonId = PatientId != null ? PatientId.Value.IdValue : null;
            // An id rejected by Validator.IsFnrHnrDufDnr stops construction with
            // SSNNegativeAppRecException carrying the id, before any database lookup is done.
            if (!acceptInvalidSSN && !Validator.IsFnrHnrDufDnr(tempPersonId))
                throw new SSNNegativeAppRecException(string.Format("Ugyldig fødselsnummer [{0}]", tempPersonId));
            // The department's value and type are passed to HandleMessage, with the type given
            // before the value in the argument list.
            string tempTypeId = RecipientDepartmentId != null ? RecipientDepartmentId.Value.IdValue : null;
            string tempType = RecipientDepartmentId != null ? RecipientDepartmentId.Value.IdType : null;
            // HandleMessage resolves the domain records from the person id, official id and
            // department, and returns them through out parameters; Avvik and MesageLog are read
            // from the helper right after this call.
            mh.HandleMessage(tempPersonId, _patientOffId, tempType, tempTypeId, out _person, out _instans, out _ansattId, out _journaltypeInstans, out _barn);
            _avvik = mh.Avvik;
            _messageLog = mh.MesageLog;
        }

        #region Overrides

        public override string Subject
        {
            get { return _subject; }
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
            // The name is passed through NameHelper.FormatName on every read, while the field
            // keeps the raw value.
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

        public override Instans Instans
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

        #endregion

        /// <summary>
        /// Reads the current department element and uses only its id and entity code, as the Id
        /// value and type; for example, id "D1" with code "C" gives new Id("D1", "C").
        /// </summary>
        private static Id GetRecipientDepartmentId(ILabsvarHandler labsvar)
        {
            string nameCodes, tableType, entCode, id;
            labsvar.GetDept(out nameCodes, out tableType, out id, out entCode);

            return new Id(id, entCode);
        }

        #region IMessagedata Members


        /// <summary>
        /// Returns the helper's log list exactly as captured in the constructor.
        /// </summary>
        public override IList<MessageLog> MessageLog
        {
            get { return _messageLog; }
        }

        #endregion
    }
}
