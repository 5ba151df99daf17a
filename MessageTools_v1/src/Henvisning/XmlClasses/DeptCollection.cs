/*
 * Keeps Dept entries in insertion order on top of ArrayList, with typed members that cast to Dept
 * on the way out.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class DeptCollection:System.Collections.ArrayList
	{
		public Dept Add(Dept obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public Dept Add()
		{
			return Add(new Dept()) ;
		}
		public new void Insert(int index,Dept obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(Dept obj)
		{
			base.Remove(obj) ;
		}
		public new Dept this[int index] 
		{
			get{ return (Dept)(base[index]) ;}
			// The setter accepts null, which ArrayList stores; reading that slot back then yields
			// null rather than throwing.
			set{ base[index] = value ;}
		}
	}
}
