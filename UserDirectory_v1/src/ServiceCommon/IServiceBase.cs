/*
 * Declares read-write User, Org and Session properties, giving implementers one place to hold this
 * context.
 */
using System.ServiceModel;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon
{
    public interface IServiceBase
    {
        User User { get; set; }
        Org Org { get; set; }
        Session Session { get; set; }
    }
}
