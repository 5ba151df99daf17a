/*
 * Bundles the outcome of a processing step: satellites to store, one log entry with the stage it
 * belongs to, new message contents and the stage to move to next.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULMessageOutInfo", Namespace = LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    public class ULMessageOutInfo
    {
        public IList<ULMessageInfoSatellite>Satellites { get; set; }

        public ULMessageLog LogEntry { get; set; }
        public enumProcessStage LogEntryProcessStage { get; set; }

        public ULMessagePartsCollection NewContents { get; set; }

        public enumProcessStage NextProcessStage { get; set; }
    }
}
