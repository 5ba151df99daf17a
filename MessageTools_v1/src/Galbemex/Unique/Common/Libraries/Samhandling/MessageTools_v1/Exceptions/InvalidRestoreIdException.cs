/*
 * Raised by RestoreTargetStack when no target stack was saved under the given id, and quotes that
 * id.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
    class InvalidRestoreIdException : ApplicationException
    {
        public InvalidRestoreIdException(string restoreId)
            : base("No target stack was saved with the specified restore id. restoreId: " + restoreId)
        {
        }
    }
}
