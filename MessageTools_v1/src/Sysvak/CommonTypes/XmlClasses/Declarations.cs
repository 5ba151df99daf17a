/*
 * Holds one string constant, the Sysvak XML namespace URI.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses
{
	public struct Declarations
	{
	    public const string SchemaVersion = "http://www.kith.no/xmlstds/sysvak";
	}
}
