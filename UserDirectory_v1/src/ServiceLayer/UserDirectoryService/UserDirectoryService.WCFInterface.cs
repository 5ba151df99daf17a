using System.ServiceModel;
using System.ServiceModel.Web;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceLayer.UserDirectoryService
{
	/// <summary>
	/// Provides a contract to WCF.Describes user directory service operations 
	/// that can be called in a syncronous manner from WCF clients.
	/// </summary>
    [ServiceContract(Namespace = "http://services.example/samhandling/userdirectory/", Name = "UserDirectoryService")]
	public interface IUserDirectoryService
	{
        /// <summary>
        /// Authenticates session.
        /// </summary>
        /// <param name="sessionToken">Session token.</param>
        /// <param name="applicationDomain">Domain of the calling application.</param>
        /// <param name="clientIpAddress">Client's IP address.</param>
        /// <param name="u">User that has authenticated.</param>
        /// <param name="s">Session that has be started.</param>
        [OperationContract]
        [FaultContract(typeof(FaultDetail), Namespace = "http://services.example/samhandling/")]
        void AuthenticateSession(string sessionToken, string applicationDomain, string clientIpAddress, out User u, out Session s);

        /// <summary>
        /// Returns the authenticated user.
        /// </summary>
        /// <returns>The authenticated user.</returns>
        [OperationContract]
        [FaultContract(typeof(FaultDetail), Namespace = "http://services.example/samhandling/")]
        User GetSessionUser();

        /// <summary>
        /// Logs out the current session.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultDetail), Namespace = "http://services.example/samhandling/")]
        void Logout();
	}
}
