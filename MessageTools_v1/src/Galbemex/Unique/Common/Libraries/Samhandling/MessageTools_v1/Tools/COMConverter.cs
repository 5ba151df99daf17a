/*
 * Converts between .NET bool, double and DateTime values, or their nullable forms, and type
 * parameters that a constructed class sets to either the same .NET type or String. Each method
 * tests its type argument at run time with typeof and casts through object; any other type
 * argument throws InvalidCastException. Bools and doubles use ToString and Parse. Dates are
 * written as "yyyy-MM-ddTHH:mm:ss" and read back with DateTime.Parse.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools {
	/// <summary>
	/// COM interface does not support nullable values, so this class converts those
	/// to our types
	/// </summary>
	public class COMConverter<BOOL, BOOLNULL, DOUBLE, DOUBLENULL, DATETIME, DATETIMENULL> {
		/// <summary>
		/// With BOOL as String, true becomes "True", which Boolean.Parse in the reverse overload
		/// reads back.
		/// </summary>
		public BOOL convertBOOL(bool obj) {
			if (typeof (BOOL) == typeof (Boolean)) {
				return (BOOL)(object) obj;
			}
			if (typeof (BOOL) == typeof (String)) {
				return (BOOL) (object) obj.ToString();
			}
			throw new InvalidCastException();
		}
		/// <summary>
		/// A null string reads as false. Any other text must parse as a boolean, or Boolean.Parse
		/// throws FormatException.
		/// </summary>
		public bool convertBOOL(BOOL obj) {
			if (typeof(BOOL) == typeof(Boolean)) {
				return (bool)(object)obj;
			}
			if (typeof(BOOL) == typeof(String)) {
				String val = (String) (object) obj;
				if (val == null)
					return false;
				return Boolean.Parse(val);
			}
			throw new InvalidCastException();
		}
		/// <summary>
		/// Null maps to default(BOOLNULL), which is null for both supported type arguments.
		/// </summary>
		public BOOLNULL convertBOOLNULL(bool? obj) {
			if (obj == null) {
				return default(BOOLNULL);
			}
			if (typeof(BOOLNULL) == typeof(bool?)) {
				return (BOOLNULL)(object)obj;
			}
			if (typeof(BOOLNULL) == typeof(String)) {
				return (BOOLNULL)(object)obj.Value.ToString();
			}
			throw new InvalidCastException();
		}
		/// <summary>
		/// Null gives null here, but an empty string still reaches Boolean.Parse and throws.
		/// </summary>
		public bool? convertBOOLNULL(BOOLNULL obj) {
			if (obj == null) {
				return default(bool?);
			}
			if (typeof(BOOLNULL) == typeof(bool?)) {
				return (bool?)(object)obj;
			}
			if (typeof(BOOLNULL) == typeof(String)) {
				return Boolean.Parse((String)(object)obj);
			}
			throw new InvalidCastException();
		}

		/// <summary>
		/// Double.ToString follows the current culture, so 1.5 can become "1,5" and parses back
		/// only under a culture with the same separator.
		/// </summary>
		public DOUBLE convertDOUBLE(Double obj) {
			if (typeof(DOUBLE) == typeof(Double)) {
				return (DOUBLE)(object)obj;
			}
			if (typeof(DOUBLE) == typeof(String)) {
				return (DOUBLE)(object)obj.ToString();
			}
			throw new InvalidCastException();
		}
		public double convertDOUBLE(DOUBLE obj) {
			if (typeof(DOUBLE) == typeof(Double)) {
				return (Double)(object)obj;
			}
			if (typeof(DOUBLE) == typeof(String)) {
				String val = (String)(object)obj;
				// A null string reads as 0.0 rather than throwing.
				if (val == null)
					return 0.0;
				return Double.Parse((String)(object)obj);
			}
			throw new InvalidCastException();
		}
		public DOUBLENULL convertDOUBLENULL(double? obj) {
			if (obj == null) {
				return default(DOUBLENULL);
			}
			if (typeof(DOUBLENULL) == typeof(double?)) {
				return (DOUBLENULL)(object)obj;
			}
			if (typeof(DOUBLENULL) == typeof(String)) {
				return (DOUBLENULL)(object)obj.Value.ToString();
			}
			throw new InvalidCastException();
		}
		public double? convertDOUBLENULL(DOUBLENULL obj) {
			if (obj == null) {
				return default(double?);
			}
			if (typeof(DOUBLENULL) == typeof(double?)) {
				return (double?)(object)obj;
			}
			if (typeof(DOUBLENULL) == typeof(String)) {
				return Double.Parse((String)(object)obj);
			}
			throw new InvalidCastException();
		}

		public DATETIME convertDATETIME(DateTime obj) {
			if (typeof(DATETIME) == typeof(DateTime)) {
				return (DATETIME)(object)obj;
			}
			if (typeof(DATETIME) == typeof(String)) {
				// The format drops fractions of a second and any offset, so a round trip loses
				// sub-second precision.
				return (DATETIME)(object)obj.ToString("yyyy-MM-ddTHH:mm:ss");
			}
			throw new InvalidCastException();
		}
		public DateTime convertDATETIME(DATETIME obj) {
			if (typeof(DATETIME) == typeof(DateTime)) {
				return (DateTime)(object)obj;
			}
			if (typeof(DATETIME) == typeof(String)) {
				String val = (String)(object)obj;
				// A null string becomes new DateTime(), the same value as DateTime.MinValue.
				if (val == null)
					return new DateTime();
				return DateTime.Parse((String)(object)obj);
			}
			throw new InvalidCastException();
		}
		public DATETIMENULL convertDATETIMENULL(DateTime? obj) {
			if (obj == null) {
				return default(DATETIMENULL);
			}
			if (typeof(DATETIMENULL) == typeof(DateTime?)) {
				return (DATETIMENULL)(object)obj;
			}
			if (typeof(DATETIMENULL) == typeof(String)) {
				return (DATETIMENULL)(object)obj.Value.ToString("yyyy-MM-ddTHH:mm:ss");
			}
			throw new InvalidCastException();
		}
		public DateTime? convertDATETIMENULL(DATETIMENULL obj) {
			if (obj == null) {
				return default(DateTime?);
			}
			if (typeof(DATETIMENULL) == typeof(DateTime?)) {
				return (DateTime?)(object)obj;
			}
			if (typeof(DATETIMENULL) == typeof(String)) {
				return DateTime.Parse((String)(object)obj);
			}
			throw new InvalidCastException();
		}
	}
}
