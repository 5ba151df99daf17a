/*
 * Byte-backed override modes numbered from one, so a default zero matches no member.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Enums
{
    public enum EnumOverrideType : byte
    {
        Inherit = 1,
        Set = 2,
        Hide = 3,
    }
}
