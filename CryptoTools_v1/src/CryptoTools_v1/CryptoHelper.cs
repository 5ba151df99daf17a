/*
 * Exposes the CryptoHelperCommon helpers in this namespace and adds no members of its own.
 */
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
namespace Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1
{
	public class CryptoHelper : CryptoHelperCommon
	{
	}
}
