/*
 * Holds PatientPrecaution objects in an inherited ArrayList, with typed Add, Insert, Remove and
 * indexer members layered over the untyped base ones. The base members remain callable through an
 * ArrayList reference.
 */
#region using
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
#endregion

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
{
    [EditorBrowsable(EditorBrowsableState.Advanced) ,
    Serializable]
    public class PatientPrecautionCollection : ArrayList 
	{

		#region public PatientPrecaution Add(PatientPrecaution obj)
		public PatientPrecaution Add(PatientPrecaution obj)
		{
			base.Add(obj);
			return obj;
		}
		#endregion
		#region public PatientPrecaution Add()
		public PatientPrecaution Add()
		{
			return Add(new PatientPrecaution());
		}
		#endregion
		#region public void Insert(int index, PatientPrecaution obj)
		public new void Insert(int index, PatientPrecaution obj)
		{
			base.Insert(index, obj);
		}
		#endregion
		#region public void Remove(PatientPrecaution obj)
		public void Remove(PatientPrecaution obj)
		{
			base.Remove(obj);
		}
		#endregion
		#region this
		/// <summary>
		/// The setter only replaces an existing slot: index must be below Count, or ArrayList
		/// throws ArgumentOutOfRangeException. Use Add or Insert to grow the list.
		/// </summary>
		public new PatientPrecaution this[int index]
		{
			get
			{
				return (PatientPrecaution) base[index];
			}
			set
			{
				base[index] = value;
			}
		}
		#endregion

	}
}
