/*
 * Collects InfoKontrolltime items in an ArrayList subclass with typed members, so code reading the
 * list gets InfoKontrolltime without casting itself.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	public class InfoKontrolltimeCollection : System.Collections.ArrayList
	{
		public InfoKontrolltime Add(InfoKontrolltime obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Adds a default InfoKontrolltime at the end and returns it so its fields can be set
		/// afterwards.
		/// </summary>
		public InfoKontrolltime Add()
		{
			return Add(new InfoKontrolltime());
		}

		/// <summary>
		/// Valid indexes run from 0 to Count; inserting at Count is the same as appending.
		/// </summary>
		public void Insert(int index, InfoKontrolltime obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(InfoKontrolltime obj)
		{
			base.Remove(obj);
		}

		public InfoKontrolltime this[int index]
		{
			get
			{
				return ((InfoKontrolltime)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
