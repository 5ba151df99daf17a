/*
 * A named, reusable SMS text with a numeric id and an owner guid, exposed for data-contract
 * serialization. The two-argument constructor sets only the name and text, leaving TemplateId at 0
 * and OwnerGuid null for the caller to assign.
 */
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses
{
    [DataContract(Namespace = "http://www.galbemex.com/samhandling/sms/")]
    public class SMSTemplate
    {
        public SMSTemplate()
        {
        }

        public SMSTemplate(string name, string text)
        {
            Name = name;
            Text = text;
        }

        [DataMember]
        public int TemplateId
        {
            get;
            set;
        }

        [DataMember]
        public string Name
        {
            get;
            set;
        }

        [DataMember]
        public string Text
        {
            get;
            set;
        }

        [DataMember]
        public string OwnerGuid
        {
            get;
            set;
        }
    }
}
