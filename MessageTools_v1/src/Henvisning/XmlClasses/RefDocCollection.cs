/*
 * ArrayList holding RefDoc objects, with typed Add, Insert, Remove and indexer; ServReq writes its
 * items as repeated RefDoc elements.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class RefDocCollection:System.Collections.ArrayList
	{
		public RefDoc Add(RefDoc obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public RefDoc Add()
		{
			return Add(new RefDoc()) ;
		}
		public new void Insert(int index,RefDoc obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(RefDoc obj)
		{
			base.Remove(obj) ;
		}
		public new RefDoc this[int index] 
		{
			// Reading an index outside 0 to Count-1 throws ArgumentOutOfRangeException before any
			// cast happens.
			get{ return (RefDoc)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
