/*
 * Holds Comment objects in list order behind typed wrappers over ArrayList; ServReq serializes one
 * of these as repeated Comment elements.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CommentCollection:System.Collections.ArrayList
	{
		public Comment Add(Comment obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public Comment Add()
		{
			return Add(new Comment()) ;
		}
		public new void Insert(int index,Comment obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(Comment obj)
		{
			base.Remove(obj) ;
		}
		/// <summary>
		/// Hides the object indexer; an index below zero or at or past Count throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public new Comment this[int index] 
		{
			get{ return (Comment)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
