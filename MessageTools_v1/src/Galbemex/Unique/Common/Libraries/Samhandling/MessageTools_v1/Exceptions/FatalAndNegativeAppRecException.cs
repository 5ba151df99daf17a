/*
 * Carries a fatal message-handling error together with the application-receipt error to report.
 * The receipt code string is resolved once, in the constructor, into a CV from the code list of
 * application-receipt errors. Subclasses fix that code, such as "T99" or "T02".
 */
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
    public class FatalAndNegativeAppRecException : FatalMessageHandlingException
    {
        private readonly CV _appRecError;
        public FatalAndNegativeAppRecException(string errorMessage, string appRecCode) : base(errorMessage)
        {
            _appRecError = MessageCode.Instance.GetCV(MessageCode.KithCode.code_8221_FeilmeldingerForApplikasjonskvittering, appRecCode);
        }

        /// <summary>
        /// On deserialization the receipt code is not read from the stream. The caller passes it in
        /// and it is looked up again.
        /// </summary>
        public FatalAndNegativeAppRecException(SerializationInfo information, StreamingContext context, string appRecCode) : base(information, context) 
        {
            _appRecError = MessageCode.Instance.GetCV(MessageCode.KithCode.code_8221_FeilmeldingerForApplikasjonskvittering, appRecCode);
        }

        public CV AppRecError { get { return _appRecError; } }
    }
}
