/*
 * Pairs an identifier value with its type id in two read-write auto-properties, both null until
 * set.
 */
using Kith = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages
{

    public class OrganizationIdent
    {
        public string TypeId { set; get; }

        public string IdentValue { set; get; }
    }

}
