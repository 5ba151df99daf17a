/*
 * Typed ArrayList for PatRelHCP entries; Add returns its argument, Insert and the indexer hide the
 * object-typed base members, and Remove matches by Equals.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class PatRelHCPCollection:System.Collections.ArrayList
	{
		public PatRelHCP Add(PatRelHCP obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public PatRelHCP Add()
		{
			// Convenience overload: builds a default PatRelHCP, appends it and returns it for
			// filling in.
			return Add(new PatRelHCP()) ;
		}
		public new void Insert(int index,PatRelHCP obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(PatRelHCP obj)
		{
			base.Remove(obj) ;
		}
		public new PatRelHCP this[int index] 
		{
			get{ return (PatRelHCP)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
