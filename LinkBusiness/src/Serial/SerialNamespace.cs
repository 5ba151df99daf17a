/*
 * Holds one constant namespace string for serialization contracts.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.Serial
{
    public static class SerialNamespace
    { 
        public const string Value = "http://www.galbemex.no/Link/Serial/18-08-2009";
    }
}
