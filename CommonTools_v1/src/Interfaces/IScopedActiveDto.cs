namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Interfaces
{
    using System;

    /// <summary>
    /// Suffix for DateTimes indicating they are on the database format!
    /// </summary>
    public interface IScopedActiveDto
    {
        /// <summary>
        /// Database-format counterparts of ActiveStart and ActiveEnd in IScopedActive.
        /// </summary>
        DateTime? ActiveDbStart { get; }
        DateTime? ActiveDbEnd { get; }
    }
}
