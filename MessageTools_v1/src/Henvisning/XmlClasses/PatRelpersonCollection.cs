/*
 * List of PatRelperson objects built on ArrayList, with members whose parameter and return types
 * are PatRelperson rather than object.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class PatRelpersonCollection:System.Collections.ArrayList
	{
		public PatRelperson Add(PatRelperson obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public PatRelperson Add()
		{
			return Add(new PatRelperson()) ;
		}
		public new void Insert(int index,PatRelperson obj)
		{
			base.Insert(index,obj) ;
		}
		/// <summary>
		/// Removes only the first element equal to obj, and leaves the list unchanged when no
		/// element matches.
		/// </summary>
		public void Remove(PatRelperson obj)
		{
			base.Remove(obj) ;
		}
		public new PatRelperson this[int index] 
		{
			get{ return (PatRelperson)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
