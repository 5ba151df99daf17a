using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    /// <summary>
    /// An upgrade script or upgrade module failed, or left the database at another version.
    /// </summary>
    [Serializable]
    public class UpdateModuleException : Exception
    {
        public UpdateModuleException(string message)
            : base(message)
        {
        }

        public UpdateModuleException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
