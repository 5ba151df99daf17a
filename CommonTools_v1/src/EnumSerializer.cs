using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Converts an enum to and from the number that is stored in the database.
    /// </summary>
    public static class EnumSerializer<T> where T : struct
    {
        /// <summary>
        /// The number of the member, as the byte a tinyint column holds (it also fits an int column).
        /// </summary>
        public static byte convertEnum(T value)
        {
            return Convert.ToByte(value);
        }

        public static T convertEnum(int value)
        {
            return (T) Enum.ToObject(typeof (T), value);
        }

        public static T convertEnum(byte value)
        {
            return (T) Enum.ToObject(typeof (T), value);
        }
    }
}
