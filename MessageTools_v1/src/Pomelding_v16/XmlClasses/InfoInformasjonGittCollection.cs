/*
 * Typed ArrayList for InfoInformasjonGitt items: the typed overloads add, insert, remove and
 * index, and the base ArrayList does the storage.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	public class InfoInformasjonGittCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// Returns its argument, so a newly built item can be added and used in one step.
		/// </summary>
		public InfoInformasjonGitt Add(InfoInformasjonGitt obj)
		{
			base.Add(obj);
			return obj;
		}

		public InfoInformasjonGitt Add()
		{
			return Add(new InfoInformasjonGitt());
		}

		public void Insert(int index, InfoInformasjonGitt obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(InfoInformasjonGitt obj)
		{
			base.Remove(obj);
		}

		public InfoInformasjonGitt this[int index]
		{
			get
			{
				// Reading casts back to InfoInformasjonGitt and throws InvalidCastException if
				// another type was stored through the base members.
				return ((InfoInformasjonGitt)(base[index]));
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
