/*
 * Adapts a referral (henvisning) handler by moving its cursor-style Target calls to the patient
 * and to the receiving department. Receiver and sender parties come from MessageAdapterBase. The
 * patient's official id and name are read only when the patient element is found. The department
 * id is read only when the whole service-provider, HCP, institution and department chain is found.
 * Otherwise the patient values and the department id stay null. PatientName is returned
 * reformatted by NameHelper.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1.MessageDataAdapter
{
    internal class HenvisningAdapter : MessageAdapterBase
    {
        private readonly Id? _patientId;
        private readonly string _patientName;
        private readonly Id? _recipientDepartmentId;

        public HenvisningAdapter(IHenvisningHandler handler)
            : base(handler)
        {
            // Positions the handler at the service request, which the later Target calls here
            // start from.
            handler.TargetServReq();

            // StepOut is called only when the patient was entered, which returns to the
            // service-request level before the provider chain is targeted.
            if (handler.TargetPatient())
            {
                string patientSurname;
                string patientGiven;
                DateTime? patientDateOfBirth;
                DateTime? patientDateOfDeath;
                string patientName;
                string patientOtherId;
                string offIdType;
                string offId;

                // Note the out order: offId comes before offIdType, while Id's constructor takes
                // value then type.
                handler.GetPatient(out patientSurname, out patientGiven, out patientDateOfBirth, out patientDateOfDeath, out patientName, out patientOtherId, out offId, out offIdType);
                _patientName = patientName;
                // Built even when offId is null, so PatientId is then non-null but holds a null
                // value.
                _patientId = new Id( offId, offIdType);
                handler.StepOut();
            }

            // The && chain stops at the first Target that fails, and _recipientDepartmentId then
            // stays null.
            if (handler.TargetServProvider() && handler.TargetHCP() && handler.TargetInst() && handler.TargetNextDept())
            {
                string deptName;
                string institutionName;
                string offIdType;
                string offId;

                handler.GetDept(out deptName, out institutionName, out offId, out offIdType);

                _recipientDepartmentId = new Id ( offId, offIdType);
            }
        }

        public override string PatientName
        {
            // A name without a comma is reordered, so "A B C" becomes "C, A B".
            get { return NameHelper.FormatName(_patientName); }
        }

        public override Id? PatientId
        {
            get { return _patientId; }
        }

        public override Id? RecipientDepartmentId
        {
            get { return _recipientDepartmentId; }
        }
    }
}
