/*
 * Reports that the handler's current target is missing or does not implement the requested
 * interface. There are constructors for no target, for one interface and for several.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
    class InvalidTargetException : ApplicationException
    {
		public InvalidTargetException(Type currentTargetType, params Type[] requestedInterfaces)
			: base("Invalid target for that operation. Current target type: " + currentTargetType + ", requested interface: " + string.Join(", ", ToStringArray(requestedInterfaces)))
        {
        }

		public InvalidTargetException(Type currentTargetType, Type requestedInterface)
			: base("Invalid target for that operation. Current target type: " + currentTargetType + ", requested interface: " + requestedInterface)
        {
        }

		/// <summary>
		/// Used when the target stack is empty or runs out, as in GetTarget&lt;T&gt; and
		/// GetHighestTarget&lt;T&gt;.
		/// </summary>
		public InvalidTargetException(Type requestedInterface)
			: base("Invalid target for that operation. Current target type: <no target selected>, requested interface: " + requestedInterface)
		{
		}

		/// <summary>
		/// Turns the requested types into their full names for the message. A null or empty list
		/// yields one placeholder, so Join always has text. For example, {typeof(string)} gives
		/// "System.String".
		/// </summary>
		private static string[] ToStringArray(Type[] array)
		{
			if (array == null || array.Length == 0)
			{
				return new string[] { "<no interface requested>" };
			}

			string[] retVal = new string[array.Length];
			for (int idx = 0; idx < array.Length; idx++)
			{
				retVal[idx] = array[idx].FullName;
			}

			return retVal;
		}
    }
}
