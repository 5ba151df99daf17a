using System;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// Record of a planned certificate replacement for one partner or organisation. Each "From"
    /// member describes the certificate in use and each "To" member its successor. ScheduledChange
    /// is when the switch is planned, and PerformedChange stays null until it has happened.
    /// </summary>
    [DataContract(Namespace = DataCommon.ULClassesDataContractNamespace)]
    [Serializable]
    public class ULCertificateChangeSetting
    {
        /// <summary>
        /// OrgType must hold one of these two exact strings. It tells whether OrgId refers to a
        /// partner or an organisation, so comparisons depend on this exact spelling.
        /// </summary>
        public const string OrgTypePartner = "Partner";
        public const string OrgTypeOrg = "Org";
        
        /// <summary>
        /// The Id
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// A foreignkey OrgId the certifikate change setting is attached to
        /// </summary>
        [DataMember]
        public int OrgId { get; set; }
        /// <summary>
        /// Type of foreignkey, determinded by the constants ULCertificateChangeSetting.OrgTypePartner and ULCertificateChangeSetting.OrgTypeOrg
        /// </summary>
        [DataMember]
        public string OrgType { get; set; }
        /// <summary>
        /// The filename or string designatior for the current certificate e.g. 44D.n4. or CE-3 partner
        /// </summary>
        [DataMember]
        public string CertificateFrom { get; set; }
        /// <summary>
        /// The filename or string designatior for upcomming certificate, to be replacing CertificateCurrent at some point in time. e.g. 44D.n5 or CE-4 partner.
        /// </summary>
        [DataMember]
        public string CertificateTo { get; set; }
        /// <summary>
        /// File path to where the current certificate may be found i.e. C:\temp\44D.n4.
        /// </summary>
        [DataMember]
        public string CertificateSigningFrom { get; set; }
        /// <summary>
        /// File path to where the upcomming certificate may be found i.e. C:\temp\44D.n5.
        /// </summary>
        [DataMember]
        public string CertificateSigningTo { get; set; }
        /// <summary>
        /// File path to where the private key for the current certificate may be found i.e. C:\temp\44D.n4.asd_privatekey
        /// </summary>
        [DataMember]
        public string PrivateKeyFrom { get; set; }
        /// <summary>
        /// File path to where the prvatekey for the upcomming certificate may be found i.e. C:\temp\44D.n5.asd_privatekey
        /// </summary>
        [DataMember]
        public string PrivateKeyTo { get; set; }
        /// <summary>
        /// File path to where the current certificate may be found i.e. C:\temp\44D.n4.asd_signing
        /// </summary>
        [DataMember]
        public string PrivateKeySigningFrom { get; set; }
        /// <summary>
        /// File path to where the upcomming certificate may be found i.e. C:\temp\44D.n5.asd_signing
        /// </summary>
        [DataMember]
        public string PrivateKeySigningTo { get; set; }
        /// <summary>
        /// Datetime when a scheduled change of certificate will occour.
        /// </summary>
        [DataMember]
        public DateTime? ScheduledChange { get; set; }
        /// <summary>
        /// This is not NULL when the change of certificates have occoured.
        /// </summary>
        [DataMember]
        public DateTime? PerformedChange { get; set; }



    }
}
