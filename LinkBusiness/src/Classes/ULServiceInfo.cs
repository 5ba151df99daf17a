using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// Information about a service instance registered
    /// </summary>
    [DataContract(Namespace = DataCommon.ULClassesDataContractNamespace)]
    [Serializable]
    public class ULServiceInfo
    {
        /// <summary>
        /// When was the data updated (Remote Procedure Result)
        /// </summary>
        [DataMember]
        public DateTime DateUpdated { get; set; }

        /// <summary>
        /// The computer name running the service instance
        /// </summary>
        [DataMember]
        public string ComputerName { get; set; }

        /// <summary>
        /// The maximum number of threads from the service settings
        /// </summary>
        [DataMember]
        public int MaxThreads { get; set; }

        /// <summary>
        /// The amount of incomming messages counting since last RPC
        /// </summary>
        [DataMember]
        public int CounterMessageIn { get; set; }

        /// <summary>
        /// The amount of outgoing messages counting since last RPC
        /// </summary>
        [DataMember]
        public int CounterMessageOut { get; set; }

        /// <summary>
        /// The amount of completed processes counting since last RPC.
        /// </summary>
        [DataMember]
        public int CounterProcessesCompleted { get; set; }

        /// <summary>
        /// Bool value indictating if the service instance is the master
        /// </summary>
        [DataMember]
        public bool IsMaster { get; set; }
    }
}
