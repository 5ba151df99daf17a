/*
 * Gives ArrayList typed access to InformasjonGitt items; the parameterless Add creates an element,
 * stores it through Add(obj) and returns it for the caller to populate.
 */
using System;
using System.ComponentModel;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class InformasjonGittCollection : System.Collections.ArrayList
	{
		public InformasjonGitt Add(InformasjonGitt obj)
		{
			base.Add(obj);
			return obj;
		}

		public InformasjonGitt Add() {
			return Add(new InformasjonGitt());
		}

		public void Insert(int index, InformasjonGitt obj)
		{
			// Valid indexes run from 0 to Count; any other throws ArgumentOutOfRangeException.
			base.Insert(index, obj);
		}

		public void Remove(InformasjonGitt obj)
		{
			base.Remove(obj);
		}

		public new InformasjonGitt this[int index]
		{
			get
			{
				return (InformasjonGitt) base[index];
			}
			set
			{
				base[index] = value;
			}
		}

	}

}

#pragma warning restore 1591
