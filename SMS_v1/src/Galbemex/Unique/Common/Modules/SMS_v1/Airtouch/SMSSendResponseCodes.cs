namespace Galbemex.Unique.Common.Modules.SMS_v1.Airtouch
{
    /// <summary>
    /// Possible outcomes of a web service send request
    /// </summary>
    public enum SMSSendResponseCodes
    {
        /// <summary>
        /// Success
        /// </summary>
        Success = 0,
        
        /// <summary>
        /// Unknown error
        /// </summary>
        UnknownError = 1,
        
        /// <summary>
        /// Unknown internal error
        /// </summary>
        InternalError = 2,
        
        /// <summary>
        /// Invalid status
        /// </summary>
        InvalidStatus = 3,
        
        /// <summary>
        /// Message is ready - waiting to be sent by the Queue proc
        /// </summary>
        MessageReady = 4,
        
        /// <summary>
        /// Message is queued, and will be sent as soon as possible
        /// </summary>
        MessageQueued = 5,
        
        /// <summary>
        /// Messages is sending to the provider, pending feedback
        /// </summary>
        MessageSending = 6,
        
        /// <summary>
        /// A mandatory parameter was missing
        /// </summary>
        InvalidMandatoryParameter = 7,
        
        /// <summary>
        /// Invalid date format
        /// </summary>
        InvalidDateFormat = 8,
        
        /// <summary>
        /// No rule for shortnumber
        /// </summary>
        NoRuleDefined = 9,
        
        /// <summary>
        /// Invalid username/password
        /// </summary>
        InvalidUsername = 10,
        
        /// <summary>
        /// No country est for phonenumber
        /// </summary>
        NoCountryForPhoneNumber = 11,
        
        /// <summary>
        /// No short number est for country
        /// </summary>
        NoShortNumberForCountry = 12,
        
        /// <summary>
        /// No network operator for shortnumber
        /// </summary>
        NoOperatorForShortNumber = 13,
        
        /// <summary>
        /// No mobile provider for number
        /// </summary>
        NoMobileProviderForShortNumber = 14,
        
        /// <summary>
        /// An error occured with the SMS provider
        /// </summary>
        ProviderError = 15,
        
        /// <summary>
        /// A temporary error occured with the SMS provider
        /// </summary>
        ProviderTemporaryError = 16,
        
        /// <summary>
        /// Retries exceeded
        /// </summary>
        RetriesExceeded = 17,
        /// <summary>
        /// NotSet is negative so it can never collide with a code from the send service, which
        /// starts at zero and counts up. It marks a result that has not been filled in yet.
        /// </summary>
        NotSet = -1,

        // The names LinkBusiness' Airtouch client uses: a name that means a member above has its
        // number, the others have new ones.
        SUCCESS = Success,
        UNKNOWN = UnknownError,
        INTERNAL_ERROR = InternalError,
        SUCCESS_PARK = MessageReady,
        SUCCESS_BUFFERED = MessageQueued,
        SUCCESS_PENDING = MessageSending,
        INVALID_CP_USER_COMBINATION = InvalidUsername,
        NO_RESPONSE = 18,
        INVALID_FORMAT = 19,
        ORIG_ADDR_TON_NOT_ALLOWED = 20,
        ORIG_ADDR_TON_NPI_NOT_ALLOWED = 21,
        ADDR_UNREACHABLE = 22,
        ADDR_IN_BLACKLIST = 23,
        ADDR_TEMP_OUTAGE_NO_RETRY = 24,
        ADDR_TEMP_OUTAGE_RETRY = 25,
        CONTENT_FILTERED = 26,
        USER_OVERLOAD = 27,
        NETWORK_ERROR = 28,
        INVALID_ADDRESS_FORMAT = 29,
    }
}
