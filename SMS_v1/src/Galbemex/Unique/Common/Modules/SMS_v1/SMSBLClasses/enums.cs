namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Use this to see if the contact is an SMS channel or an SMS only contact
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.com/samhandling/sms/")]
    public enum enumSMSContactType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// SMS contact
        /// </summary>
        [EnumMember]
        SMS = 1,

        /// <summary>
        /// SMS only contact, contact may not create an SMS channel themselves
        /// </summary>
        [EnumMember]
        SMSReadOnly = 2,
    }

    /// <summary>
    /// Available SMS providers
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/common/")]
    public enum enumSMSProviderType
    {
        /// <summary>
        /// PSWinCom
        /// </summary>
        [EnumMember]
        PSWinCom = 1,

        /// <summary>
        /// SmsLink
        /// </summary>
        [EnumMember]
        SmsLink = 2,

        /// <summary>
        /// Airtouch
        /// </summary>
        [EnumMember]
        Airtouch = 3,

        // Names LinkBusiness uses for the members above.
        PsWinCom = PSWinCom,
        PSWincom = PSWinCom,
        PsWinComSMS = PSWinCom,
        SMSLink = SmsLink,
    }

    /// <summary>
    /// Possible SMS states
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/common/")]
    public enum enumSMSStatus
    {
        /// <summary>
        /// No notification was received from the provider
        /// </summary>
        [EnumMember]
        NoReceipt = 0,

        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 1,

        /// <summary>
        /// Succeeded
        /// </summary>
        [EnumMember]
        Ok = 2,

        /// <summary>
        /// Account has a zero balance
        /// </summary>
        [EnumMember]
        ZeroBalance = 3,

        /// <summary>
        /// Message has expired
        /// </summary>
        [EnumMember]
        Expired = 4,

        /// <summary>
        /// Bllocked because the recipient has not consented to receiving SMS messages
        /// </summary>
        [EnumMember]
        ReservedBarred = 5,

        /// <summary>
        /// Bllocked because the recipient has blocked SMS messages
        /// </summary>
        [EnumMember]
        QuarantineBarred = 6,

        /// <summary>
        /// Failed because SMS operator did not accept the message (mobile operator NOT recipient operator)
        /// </summary>
        [EnumMember]
        FailedOperator = 7,

        /// <summary>
        /// Failed because the message couldn't be sent from this service
        /// </summary>
        [EnumMember]
        FailedLocal = 8,
        // Names the data layer uses: sent on to the network, and no notification yet.
        Transmission = Ok,
        NotStarted = NoReceipt,
        // Names the PSWinCom receipt listener uses for the gateway's delivery states.
        Recieved = Ok,
        DenyReceive = ReservedBarred,
        InvalidFormat = FailedOperator,
        Denied = QuarantineBarred,
    }
}
