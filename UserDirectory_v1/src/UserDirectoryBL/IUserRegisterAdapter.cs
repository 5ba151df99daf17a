using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL
{
    /// <summary>
    /// Module users can implement this interface to allow customization of the login operation
    /// <example>A user might want to only allow some Operators to log in</example>
    /// </summary>
    public interface IUserRegisterAdapter
    {
        /// <summary>
        /// The directory is passed in, so an implementation can call its login operations, refuse a
        /// user, or cache details before returning.
        /// </summary>
        User LoginAndCacheInfo(IUserDirectory ud, string username, string password);
    } 
}
