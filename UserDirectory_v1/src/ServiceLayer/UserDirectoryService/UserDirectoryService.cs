/*
 * Implements the user directory WCF contract by handing each operation to the BL member inherited
 * from ServiceBase<UserDirectory>. Instances are created per call, so nothing held in fields
 * survives between requests, and User and Session are read from what the base holds for the
 * current call.
 */
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;

using Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceLayer.UserDirectoryService
{
    /// <summary>
    /// Implementation of Unique.Common.Modules.WcfServices.UserDirectory
    /// parameters are in or out only in thie service object because of WCF 
    /// implementation constraints
    /// </summary>
    [ErrorBehavior(typeof(ErrorHandler))]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [OperationInvoker]
    [ServiceBehavior(Namespace = "http://services.example/samhandling/userdirectory/", 
        InstanceContextMode = InstanceContextMode.PerCall, 
        UseSynchronizationContext = true,
        IncludeExceptionDetailInFaults = false
        )]

    public class UserDirectoryService : ServiceBase<UserDirectory>, IUserDirectoryService
    {
        public void AuthenticateSession(string sessionToken, string applicationDomain, string clientIpAddress, out User u, out Session s)
        {
            // The business layer fills both out parameters directly, and WCF returns them to the
            // client in the reply message.
            BL.AuthenticateSession(sessionToken, applicationDomain, clientIpAddress, out u, out s);
        }

        public User GetSessionUser()
        {
            // No lookup happens here, so the result is whatever User the base populated for this
            // instance.
            return this.User;
        }   

        public void Logout()
        {
            // Session must be non-null, or reading SessionId throws. Only the numeric id reaches
            // the business layer.
            BL.Logout(this.Session.SessionId); 
        }
    }
}
