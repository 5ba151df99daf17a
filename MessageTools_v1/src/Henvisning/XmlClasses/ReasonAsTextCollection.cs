/*
 * Typed ArrayList of ReasonAsText items; ServReq holds one and serializes each entry as a separate
 * ReasonAsText element.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class ReasonAsTextCollection:System.Collections.ArrayList
	{
		public ReasonAsText Add(ReasonAsText obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public ReasonAsText Add()
		{
			return Add(new ReasonAsText()) ;
		}
		/// <summary>
		/// Inserting at index Count appends; a negative index or one above Count throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public new void Insert(int index,ReasonAsText obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(ReasonAsText obj)
		{
			base.Remove(obj) ;
		}
		public new ReasonAsText this[int index] 
		{
			get{ return (ReasonAsText)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
