using System;
using System.Collections;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using System.Resources;
using System.Globalization;
using System.Xml.Serialization;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common
{
	/// <summary>
	/// Keeps a stack of the current targets; the top is the current target and the entries below it
	/// are its parents.
	/// </summary>
	public abstract class MessageHandlerTargetingBase
	{
		private static CultureInfo _cultureInfo;
		public static CultureInfo MessageCulture
		{
			get
			{
				// Created lazily without locking; two threads racing here only build equal
				// cultures.
				if (_cultureInfo == null)
				{
					_cultureInfo = CultureInfo.CreateSpecificCulture("no");
				}
				return _cultureInfo;
			}
		}

		/// <summary>
		/// Untyped Stack so targets of any type can be pushed.
		/// </summary>
		private Stack _targetStack = new Stack();
		private readonly MessageCode _messageCode = MessageCode.Instance;

		/// <summary>
		/// Holds copies of the stack saved under string ids; saving again under an id overwrites
		/// it.
		/// </summary>
		protected Dictionary<string, Stack> _savedTargetStacks = new Dictionary<string, Stack>();
		
		protected MessageHandlerTargetingBase()
		{
		}

		/// <summary>The target stack. This stack contains the current target and all its parents after the top-level target.<br />
		/// When deferring acknowledges/posts/confirms/etc, it is necessary to add empty handlers to the Target Stack for all iterators in order to loop through all elements.</summary>
		/// <seealso cref="SaveTargetStack"/>
		public Stack TargetStack
		{
			get { return _targetStack; }
			set { _targetStack = value; }
		}

		/// <summary>
		/// Get the current target of this handler.<br />
		/// Will return NULL if there is no target selected and a valid iterator haven't been called yet.
		/// </summary>
		/// <returns>The target. Can be NULL.</returns>
		protected object GetTarget()
		{
			if (TargetStack.Count == 0)
			{
				return null;
			}
			return TargetStack.Peek();
		}

        protected Type GetTargetType()
        {
            object target = GetTarget();
            if(target == null)
            {
                return null;
            }
            else
            {
                return target.GetType();
            }
        }

		protected T GetNonMandatoryTarget<T>() where T : class
		{
			object target = GetTarget();

			if (target == null)
			{
				return default(T);
			}

			if (target is T)
			{
				return (T)target;
			}
			else
			{
				return default(T);
			}
		}
		/// <summary>
		/// Casts the current target to the requested type T if its type is assignable from T.<br />
		/// If it is not assignable or if no current target exists, an exception will be thrown. 
		/// </summary>
		/// <typeparam name="T">Interface that the target must implement</typeparam>
		/// <returns>Target casted as the requested interface.</returns>
		protected T GetTarget<T>() where T : class
		{
			object target = GetTarget();
			if (target == null)
			{
				throw new InvalidTargetException(typeof(T));
			}
			// The target is known to be non-null here, so a null result means it is of the wrong
			// type.
			T retVal = (T)GetNonMandatoryTarget<T>();
			if (retVal == null)
			{
				throw new InvalidTargetException(target.GetType(), typeof(T));
			}

			return retVal;
        }

		/// <summary>
		/// Casts the highest target (latest pushed valid target) to the requested type T if its type is assignable from T.<br />
		/// If it is not assignable or if no target exists, an exception will be thrown.
		/// </summary>
		/// <typeparam name="T">Interface that the target must implement</typeparam>
		/// <returns>Target casted as the requested interface.</returns>
		/// <exception cref="InvalidTargetException">Thrown when the current target doesn't have the necessary interface.</exception>
		/// <exception cref="InvalidTargetException">Thrown when there is no current target.</exception>
		protected T GetHighestTarget<T>() where T : class
		{
			// Pops every target that is not a T, so a call changes the stack even when it then
			// throws.
			while (TargetStack.Count != 0)
			{
				T item = GetNonMandatoryTarget<T>();
				if (item != null)
				{
					return item;
				}
				TargetStack.Pop();

			}

			throw new InvalidTargetException(typeof(T));
		}

		/// <summary>
		/// Pushes a new target to the target stack.<br />
		/// This target is automatically cleared after a call to StepOut()
		/// </summary>
		/// <param name="o">The target to push</param>
		/// <returns>true if currentTarget was pushed successfully, otherwise false</returns>
		protected bool PushTarget(object o)
		{
			// Null is not pushed, so a finished iteration pushes nothing and the caller gets
			// false.
			if (o == null)
			{
				return false;
			}

			TargetStack.Push(o);
			return true;
		}

		private static object GetEnumerator(IEnumerable list, ref IEnumerator e)
		{
			if (list == null)
			{
				return null;
			}

			// A null enumerator starts a new pass; the caller keeps it between calls through the
			// ref.
			if (e == null)
			{
				e = list.GetEnumerator();
			}
			// At the end the enumerator is reset and null returned, so the next call starts again
			// from the first item.
			if (!e.MoveNext())
			{
				// Restart enumeration if the collection is empty or if no more objects exist
				e.Reset();
				return null;
			}
			// A null item inside the list also returns null and reads as the end of the list.
			return e.Current;
		}

		protected static T GetNext<T>(ICollection list, ref IEnumerator e) where T : class
		{
			object item = GetEnumerator(list, ref e);
			if (item == null)
			{
				return null;
			}

			// Throws InvalidCastException if the item is not a T.
			return (T)item;
		}

		protected bool TargetNext(ArrayList list, ref IEnumerator e)
		{
			return PushTarget(GetEnumerator(list, ref e));
		}

		/// <summary>
		/// Typed form of PushTarget.
		/// </summary>
		protected bool PushTarget<T>(T o)
		{
			return PushTarget((object)o);
		}

		/// <summary>
		/// Typed form of TargetNext: the next item is pushed as a T.
		/// </summary>
		protected bool TargetNext<T>(ArrayList list, ref IEnumerator e) where T : class
		{
			return PushTarget(GetNext<T>(list, ref e));
		}

		protected virtual CV GetCV(string oid, string V)
        {
            return _messageCode.GetCV(oid, V, true);
        }

		protected virtual CV GetCV(MessageCode.KithCode oid, string V)
		{
			return _messageCode.GetCV(oid, V);
		}

        protected virtual CV GetCV(string V, params MessageCode.KithCode[] kithCodes)
        {
            return _messageCode.GetCV(V, kithCodes);
        }

		protected virtual CS GetCS(MessageCode.KithCode oid, string V)
		{
			return _messageCode.GetCS(oid, V);
		}

        protected virtual CS GetCS(string V, params MessageCode.KithCode[] kithCodes)
        {
            return _messageCode.GetCS(V, kithCodes);
        }

		/// <summary>
		/// With a null value only the flag is cleared and the unit is dropped, so the value is left
		/// out of the xml.
		/// </summary>
		protected virtual MO GetMO(decimal? V, string U)
		{
			MO retVal = new MO();

			if (V == null)
			{
				retVal.__VSpecified = false;
			}
			else
			{
				retVal.__VSpecified = true;
				retVal.__V = (decimal)V;
				retVal.__U = U;
			}
			return retVal;
		}

		protected static decimal? GetMOValue(MO mo)
		{
			if (mo != null)
			{
				// An unset value (__VSpecified false) reads as null.
				return mo.__VSpecified ? (decimal?)mo.__V : null;
			}
			else
			{
				return null;
			}
		}

		protected static string GetMOUnit(MO mo)
		{
			if (mo != null)
			{
				return mo.__U;
			}
			return null;
		}

		protected virtual BL getBL(bool? value)
		{
			BL retVal = new BL();

			if (value == null)
			{
				retVal.__VSpecified = false;
			}
			else
			{
				retVal.__VSpecified = true;
				retVal.__V = (bool)value;
			}
			return retVal;
		}

		public void SaveTargetStack(string id)
		{
			// A shallow clone: the stack is copied, but the targets are shared.
			_savedTargetStacks[id] = (Stack)TargetStack.Clone();
		}
		public void RestoreTargetStack(string id)
		{
			if (!_savedTargetStacks.ContainsKey(id))
			{
				throw new InvalidRestoreIdException(id);
			}
			// Clones again so the saved copy stays intact for later restores.
			TargetStack = (Stack)_savedTargetStacks[id].Clone();
		}
		public static TS GetTS(DateTime? dateTime)
		{
			if (dateTime == null)
			{
				return null;
			}
			TS retVal = new TS();
			// No offset or fraction, so the time zone and sub-second parts are lost.
			retVal.__V = dateTime.Value.ToString("yyyy-MM-ddTHH:mm:ss");
			return retVal;
		}

		/// <summary>
		/// Cuts the value to whole seconds, e.g. 12:00:00.750 becomes 12:00:00, so it matches a
		/// value after a trip through GetTS.
		/// </summary>
		public static DateTime GetDateTime(DateTime dateTime)
		{
			return DateTime.Parse(dateTime.ToString("yyyy-MM-ddTHH:mm:ss"));
		}

		public static URL GetURL(string url)
		{
			if (url == null)
			{
				return null;
			}
			URL retVal = new URL();
			retVal.__V = url;
			return retVal;
		}

		/// <summary>
		/// Pops the most recent target from the target stack (restoring the previous target).
		/// </summary>
		public void StepOut()
		{
			// Throws InvalidOperationException if the stack is empty.
			TargetStack.Pop();
		}

		/// <summary>
		/// Returns the type name of the current target.<br />
		/// If no target is specified, "&lt;No target&gt;" is returned.
		/// </summary>
		/// <param name="name">The name is returned here.</param>
		public void CurrentTargetName(out string name)
		{
			object target = GetTarget();
			if (target == null)
			{
				name = "<No target>";
			}
			else
			{
				name = target.GetType().Name;
			}
		}

		protected static string GetCSValue(CS cs)
		{
			if (cs != null)
			{
				return cs.__V;
			}
			return null;
		}

		protected static string GetCSDn(CS cs)
		{
			if (cs != null)
			{
				return cs.__DN;
			}
			return null;
		}

		protected static string GetBLValue(BL bl)
		{
			if (bl == null || !bl.__VSpecified)
			{
				return null;
			}

			// Message form of a boolean: true is "1" and false is "0".
			return bl.__V ? "1" : "0";
		}

		protected static bool? GetBLValueBool(BL bl)
		{
			if (bl == null || !bl.__VSpecified)
			{
				return null;
			}

			return bl.__V;
		}

		protected static void GetCV(CV cv, out string value, out string kodeverk)
		{
			value = GetCVValue(cv);
			kodeverk = GetCVKodeverk(cv);
		}

		protected static string GetCVValue(CV cv)
		{
			if (cv != null)
			{
				return cv.__V;
			}
			return null;
		}

		protected static string GetCVDN(CV cv)
		{
			if (cv != null)
			{
				return cv.__DN;
			}
			return null;
		}

		protected static string GetCVKodeverk(CV cv)
		{
			if (cv != null)
			{
				return cv.__S;
			}
			return null;
		}

		protected static DateTime? GetTSValue(TS ts)
		{
			if (ts != null)
			{
				// Parses with the current thread culture; a malformed value throws
				// FormatException.
				return DateTime.Parse(ts.__V);
			}

			return null;
		}

		protected static string GetURLValue(URL url)
		{
			if (url != null)
			{
				return url.__V;
			}

			return null;
		}

		protected PQ GetPQ(string maaleverdi, MessageCode.KithCode maaleenhetKodeverk, string maaleenhetKode)
		{
			PQ pqVal = null;
			if (maaleverdi != null)
			{
				pqVal = new PQ();
				pqVal.__V = maaleverdi;
				pqVal.__VSpecified = true;
				// The unit code must be known; the unit stored is the display name, not the code.
				CS maaleenhetCs = GetCS(maaleenhetKodeverk, maaleenhetKode);
				pqVal.__U = maaleenhetCs.__DN;
			}

			return pqVal;
		}

		protected static string GetPQValue(PQ pq)
		{
			if (pq != null)
			{
				return pq.__V;
			}

			return null;
		}

		/// <summary>
		/// Returns the <c>__V</c> value of the <see cref="PQ"/> if both the <c>__VSpecified</c>- and <c>__V</c>-properties are set
		/// </summary>
		/// <remarks>This overloaded method outputs the unit value</remarks>
		/// <param name="pq">Reference to a <see cref="PQ"/> object</param>
		/// <param name="units">When the method has executed it will contain the value of the property <c>__U</c> of the referenced <see cref="PQ"/> object. In other cases it will be null.</param>
		/// <returns>
		/// <list type="bullet">
		/// <listheader><description>When the method has executed it will contain the following:</description></listheader>
		/// <item><description>The <c>__V</c> property when the <see cref="PQ"/> is not null and <c>__VSpecified</c> is true</description></item>
		/// <item><description><see langword="null"/> in all other cases</description></item>
		/// </list>
		/// </returns>
		protected static string GetPQValue(PQ pq, out string units)
		{
			// Initializes out params to their default values
			units = null;

			// Exit method if parameter is null
			if (pq == null) return null;

			units = pq.__U;

			// Units are returned even when the value is not specified.
			return pq.__VSpecified ? pq.__V : null;
		}

		public static string GetDecimal(decimal dec)
		{
			// The Norwegian culture uses a decimal comma, so 1.5m becomes "1,5".
			return dec.ToString(MessageCulture.NumberFormat);
		}
        
		protected static decimal GetDecimal(string dec)
		{
			decimal retVal;
			// Thousands separators and exponents are accepted, so a separator-grouped value
			// parses; a point where a comma is expected can be read as grouping and give a wrong
			// value.
			if (decimal.TryParse(dec,
								 NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent,
				                 MessageCulture,
				                 out retVal))
			{
				return retVal;
			}
			else
			{
				throw new FormatException(String.Format("Decimal [{0}] is in the wrong format.  Please represent decimals in the {1} culture.", dec, MessageCulture.Name));
			}
		}

		public static string GetDouble(double? d)
		{
			return d == null ? null : ((double)d).ToString(MessageCulture.NumberFormat);
		}

		/// <summary>
		/// Parses the string to a double using the default MessageCulture
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		/// <exception cref="FormatException">Thrown if the string isn't a valid double representation</exception>
		public static double ParseDouble(string s)
		{
			double res;
			if (double.TryParse(s,
                                 NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent,
				                 MessageCulture,
				                 out res))
			{
				return res;
			}
			else
			{
				throw new FormatException(String.Format("Double [{0}] is in the wrong format.  Please represent doubles in the {1} culture.", s, MessageCulture.Name));
			}
		}

		/// <summary>
		/// Parses the string to a nullable double using the default MessageCulture
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		/// <exception cref="FormatException">Thrown if the string isn't a valid double representation</exception>
		public static double? ParseDoubleNull(string s)
		{
			// Null or empty strings give null instead of an exception.
			if (String.IsNullOrEmpty(s))
            {
                return null;
            }
            double res;
			if (double.TryParse(    s,
                                    NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent,
				                    MessageCulture,
				                    out res))
			{
				return res;
			}
			else
			{
				throw new FormatException(String.Format("Double [{0}] is in the wrong format.  Please represent doubles in the {1} culture.", s, MessageCulture.Name));
			}
		}
		
		/// <summary>
		/// Performs a step out only if the specified interface/class matches the current target type.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		protected void StepOutIfCurrentTargetTypeOf<T>() where T : class
		{
			// The type must match exactly; a subclass or interface match does not step out.
			if (GetTargetType() == typeof(T))
			{
				StepOut();
			}
		}
	}
}
