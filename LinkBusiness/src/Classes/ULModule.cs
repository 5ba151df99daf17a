/*
 * A data-contract record that pairs a module type with an enabled flag, marked for both
 * data-contract and binary serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    [Serializable]
    public class ULModule
    {
        [DataMember]
        public enumModuleType ModuleType { get; set; }

        [DataMember]
        public bool IsEnabled { get; set; }
    }
}
