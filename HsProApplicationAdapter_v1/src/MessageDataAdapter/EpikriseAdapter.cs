/*
 * Builds the adapter for an incoming epikrise by walking the handler's element cursor and then
 * resolving the data against the database. The base constructor first reads the common header
 * fields. This constructor then reads the patient, the requester's department and every copy
 * recipient's departments, checks the patient number, and passes the patient and department ids to
 * HsProAdapterHelper.HandleMessage. That call fills the Person, Instans, employee id,
 * JournaltypeInstans and Barn, and the helper's Avvik and message log are kept as well. The
 * overriding properties return these stored values.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Hql.Ast;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.HsPro.BusinessLogic.Helpers;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    internal class EpikriseAdapter : MessageAdapterBase
    {
        private readonly List<Id> _copyDestRecipientId = new List<Id>();
        private readonly DateTime? _patientDateOfBirth;
        private readonly DateTime? _patientDateOfDeath;
        private readonly string _patientIdByRequester;
        private readonly string _patientIdByServProvider;
        private readonly string _patientName;
        private readonly Id? _patientOffId;
        private readonly string _patientSex;
        private readonly Id _recipientDepartmentId;
        private readonly string _subject;

        private readonly Person _person;
        private readonly Instans _instans;
        private readonly string _ansattId;
        private readonly JournaltypeInstans _journaltypeInstans;
        private readonly Barn _barn;
        private readonly string _avvik;
        private readonly IList<MessageLog> _messageLog;
        private ISession _session;

        public EpikriseAdapter(IEpikriseHandler epikrise, ISession session, string connectionString, string provider,
            ILog log, bool acceptInvalidSSN)
            : base(epikrise)
        {
            _session = session;
            epikrise.TargetServRprt();
            // From here on, each Target call that returns true is paired with a StepOut, so the
            // cursor is back at this level before the next branch. A Target call that returns
            // false is not stepped out of.
            if (epikrise.TargetPatient())
            {
                epikrise.GetPatient(
                    out _patientSex,
                    out _patientDateOfBirth,
                    out _patientDateOfDeath,
                    out _patientName,
                    out _patientIdByServProvider,
                    out _patientIdByRequester, out string idValue, out string idType);
                // The patient's official id is taken from the patient element. PatientId below
                // returns it in place of the header number the base class read.
                _patientOffId = new Id(idValue, idType);
                epikrise.StepOut();
            }

            if (epikrise.TargetRequester())
            {
                if (epikrise.TargetHCP())
                {
                    if (epikrise.TargetInst())
                    {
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


            // TargetNextCopyDest and TargetNextDept are called repeatedly to move through sibling
            // elements. Every department of every copy recipient adds one Id, in document order.
            while (epikrise.TargetNextCopyDest())
            {
                if (epikrise.TargetHCP())
                {
                    if (epikrise.TargetInst())
                    {
                        while (epikrise.TargetNextDept())
                            _copyDestRecipientId.Add(GetRecipientDepartmentId(epikrise));
                        epikrise.StepOut();
                    }
                    epikrise.StepOut();
                }
            }


            _subject = "Mottatt epikrise";

            IHsProAdapterHelper helper = new HsProAdapterHelper(_session, string.Empty);

            // When acceptInvalidSSN is false, a patient number the validator rejects throws
            // SSNNegativeAppRecException before HandleMessage runs, so no lookup takes place.
            var patientExternalId = PatientId.HasValue ? PatientId.Value.IdValue : null;
            if (!acceptInvalidSSN && !Validator.IsFnrHnrDufDnr(patientExternalId))
                throw new SSNNegativeAppRecException(string.Format("Ugyldig fødselsnummer [{0}]", patientExternalId));

            // _recipientDepartmentId is a plain struct, so RecipientDepartmentId always HasValue.
            // When no department was read, both of its fields are null, and a null id and type
            // reach HandleMessage.
            var recipientDeptId = RecipientDepartmentId.HasValue ? RecipientDepartmentId.Value.IdValue : null;
            var recipientDeptType = RecipientDepartmentId.HasValue ? RecipientDepartmentId.Value.IdType : null;
            helper.HandleMessage(patientExternalId, _patientOffId, recipientDeptType,
                recipientDeptId,
                out _person,
                out _instans,
                out _ansattId, 
                out _journaltypeInstans, 
                out _barn);

            _avvik = helper.Avvik;
            _messageLog = helper.MesageLog;
        }

        public override string Subject => _subject;

        public override Id? RecipientDepartmentId => _recipientDepartmentId;

        public override Id? PatientId => _patientOffId;

        public string PatientSex => _patientSex;

        public DateTime? PatientDateOfBirth => _patientDateOfBirth;

        public DateTime? PatientDateOfDeath => _patientDateOfDeath;

        public string PatientIdByServProvider => _patientIdByServProvider;

        public string PatientIdByRequester => _patientIdByRequester;

        /// <summary>
        /// The raw name is kept as received and is formatted again on every read.
        /// </summary>
        public override string PatientName => NameHelper.FormatName(_patientName);

        public override List<Id> CopyDestRecipientId => _copyDestRecipientId;

        public override string AnsattId => _ansattId;

        public override string Avvik => _avvik;

        public override Barn Barn => _barn;

        public override Instans Instans => _instans;

        public override JournaltypeInstans JournaltypeInstans => _journaltypeInstans;

        public override Person Person => _person;

        /// <summary>
        /// The returned Id is built from the institution id and type that GetDept reports, not from
        /// the department's own id and type.
        /// </summary>
        private static Id GetRecipientDepartmentId(IEpikriseHandler epikrise)
        {
            epikrise.GetDept(out string id, out string idType, out string instId, out string instIdType);
            return new Id(instId, instIdType);
        }

        public override IList<MessageLog> MessageLog => _messageLog;
    }
}
