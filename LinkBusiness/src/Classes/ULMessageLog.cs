/*
 * One log line with ULStamp times, flagged as error or not. The two-argument constructor defaults
 * isErrorEntry to false, so new ULMessageLog("done") gives a non-error entry.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[DataContract(Name="ULMessageLog",Namespace=LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    public class ULMessageLog : ULStamp
	{
        public ULMessageLog()
        {
        }
        public ULMessageLog(string logText, bool isErrorEntry = false)
        {
            this.LogText = logText;
            this.IsErrorEntry = isErrorEntry;
        }

		[DataMember]
		public bool IsErrorEntry { get; set; }

		[DataMember]
		public string LogText { get; set; }
	}
}
