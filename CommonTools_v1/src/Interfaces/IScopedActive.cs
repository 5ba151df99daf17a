namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Interfaces
{
    using System;

    /// <summary>
    /// Suffix for DateTimes indicating they are not on the database format!
    /// </summary>
    public interface IScopedActive
    {
        /// <summary>
        /// Both ends are nullable; these values are not in database format, unlike
        /// IScopedActiveDto.
        /// </summary>
        DateTime? ActiveStart { get; }
        DateTime? ActiveEnd { get; }
    }
}
