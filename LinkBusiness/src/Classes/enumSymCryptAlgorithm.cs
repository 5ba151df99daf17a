/*
 * Lists the symmetric cipher choices for the contract. DES alone is valued 1, so a default 0
 * matches no member.
 */
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    public enum enumSymCryptAlgorithm
    {
		[EnumMember]
        DES = 1
    }
}
