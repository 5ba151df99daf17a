/*
 * Holds MedisinskDiagnose entries in an ArrayList with typed wrappers; each Add returns the very
 * object placed in the list, and Add() first creates an empty one.
 */
using System;
using System.ComponentModel;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class MedisinskDiagnoseCollection : System.Collections.ArrayList
	{
		public MedisinskDiagnose Add(MedisinskDiagnose obj)
		{
			base.Add(obj);
			return obj;
		}

		public MedisinskDiagnose Add() {
			return Add(new MedisinskDiagnose());
		}

		public void Insert(int index, MedisinskDiagnose obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(MedisinskDiagnose obj)
		{
			// Matches by Equals and drops just the first hit; an absent item is ignored.
			base.Remove(obj);
		}

		public new MedisinskDiagnose this[int index]
		{
			get
			{
				return (MedisinskDiagnose) base[index];
			}
			set
			{
				base[index] = value;
			}
		}

	}

}

#pragma warning restore 1591
