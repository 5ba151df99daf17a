/*
 * Typed list of InfoMedisinskDiagnose items over ArrayList, where every method forwards to the
 * base list unchanged.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	public class InfoMedisinskDiagnoseCollection : System.Collections.ArrayList
	{
		public InfoMedisinskDiagnose Add(InfoMedisinskDiagnose obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Appends a newly built default item, so after the call Count is one higher and the new
		/// item sits last.
		/// </summary>
		public InfoMedisinskDiagnose Add()
		{
			return Add(new InfoMedisinskDiagnose());
		}

		public void Insert(int index, InfoMedisinskDiagnose obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(InfoMedisinskDiagnose obj)
		{
			base.Remove(obj);
		}

		public InfoMedisinskDiagnose this[int index]
		{
			get
			{
				return ((InfoMedisinskDiagnose)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
