using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1.MessageDataAdapter
{
    /// <summary>
    /// Adapts a lab result report (Svarrapport) to the common adapter shape; all values are read
    /// once in the constructor and never change afterwards.
    /// </summary>
    class SvarrapportAdapter : MessageAdapterBase
    {
        #region Private fields

        private readonly string _patientBasisForHealthServices;
        private readonly DateTime? _patientDateOfBirth;
        private readonly DateTime? _patientDateOfDeath;
        private readonly string _patientIdByRequester;
        private readonly string _patientIdByServProvider;
        private readonly string _patientName;
        private readonly Id? _patientOffId;
        private readonly string _patientRelation;
        private readonly string _patientSex;
        private readonly Id? _recipientDepartmentId;
        private readonly List<Id> _copyDestRecipientId = new List<Id>();

        #endregion

        #region Constructor

        /// <summary>
        /// Reads patient, requester and copy destination data from the lab result message.
        /// </summary>
        /// <param name="labsvar"></param>
        public SvarrapportAdapter(ILabsvarHandler labsvar)
            : base(labsvar)
        {
            // The return value is not checked; the reads below assume the handler is now
            // positioned on the report.
            labsvar.TargetServReport(); // 3.3 Svarrapport for laboratorietjenester

            // When the message has no patient, every patient field keeps its default (null), and
            // PatientId returns null.
            if (labsvar.TargetPatient()) // 3.3.1 Opplysninger om pasienten
            {
                string patientIdByRequesterTypeId, patientOffIdTypeId;
                labsvar.GetPatient(out _patientBasisForHealthServices, out _patientSex, out _patientDateOfBirth, out _patientDateOfDeath, out _patientName, out _patientIdByServProvider, out _patientIdByRequester, out patientOffIdTypeId, out patientIdByRequesterTypeId, out _patientRelation);
                // The official id is built from the two type-id out values in this order; the
                // requester id value itself is not part of it.
                _patientOffId = new Id(patientOffIdTypeId, patientIdByRequesterTypeId);
                labsvar.StepOut();
            }

            // Every successful Target call is paired with a StepOut, so the cursor is back at
            // report level before the copy destinations are read.
            labsvar.TargetRequester(); // 3.3.4 Rekvirerende enhet 	
            if (labsvar.TargetHCP()) // 3.3.4.5 Navn og ID på den rekvirerte helsepersonen
            {
                if (labsvar.TargetInst()) // 3.3.4.5.3 Navn og ID på den rekvirerte enheten
                {
                    if (labsvar.TargetNextDept()) // 3.3.4.5.3.15 Navn og ID på den rekvirerte avdelingen
                    {
                        // If the requester has no department, this stays null, which the
                        // nullable property returns as null.
                        _recipientDepartmentId = GetRecipientDepartmentId(labsvar);
                        labsvar.StepOut();
                    }
                    labsvar.StepOut();
                }
                labsvar.StepOut();
            }
            labsvar.StepOut();

            // No StepOut follows a copy destination, so the handler is taken to move on to the
            // next one by itself.
            while (labsvar.TargetNextCopyDest()) // 3.3.3.34 Navn, ID og adresse for øvrig kopimottaker 	
            {
                if (labsvar.TargetHCP()) // 3.3.3.34.1.32 Navn og ID på den rekvirerte helsepersonen
                {
                    if (labsvar.TargetInst()) // 3.3.3.34.1.32.3 Navn og ID på den rekvirerte enheten
                    {
                        // Every department under a copy destination institution is collected, so
                        // one copy destination can add several ids.
                        while (labsvar.TargetNextDept()) // 3.3.3.34.1.32.3.15 Navn og ID på den rekvirerte avdelingen
                        {
                            // Repeated departments are kept as they are; the list may hold
                            // duplicates.
                            _copyDestRecipientId.Add(GetRecipientDepartmentId(labsvar));
                        }
                        labsvar.StepOut();
                    }
                    labsvar.StepOut();
                }
            }
        }
        #endregion

        #region Public properties
        /// <summary>
        /// A copy destination may have more than one recipient
        /// </summary>
        public override List<Id> CopyDestRecipientId
        {
            // The caller gets the live list, not a copy, so any change it makes shows up here.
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
            get
            {
                // Formatting happens on every read; the raw name is stored unchanged.
                return NameHelper.FormatName(_patientName);
            }
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Reads the department at the cursor without moving it; only the type id and the id value
        /// are kept.
        /// </summary>
        private static Id GetRecipientDepartmentId(ILabsvarHandler labsvar)
        {
            string recipidentId;
            string recipidentIdValue;
            string recipidentName;
            string recipidentIdTypeId;
            labsvar.GetDept(out recipidentId, out recipidentName, out recipidentIdTypeId, out recipidentIdValue);
            return new Id(recipidentIdTypeId, recipidentIdValue);
        }

        #endregion
    }
}
