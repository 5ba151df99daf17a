/*
 * Wraps ArrayList so PatRelInst items go in and come out typed; storage, growth and ordering stay
 * ArrayList's own.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class PatRelInstCollection:System.Collections.ArrayList
	{
		public PatRelInst Add(PatRelInst obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public PatRelInst Add()
		{
			return Add(new PatRelInst()) ;
		}
		public new void Insert(int index,PatRelInst obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(PatRelInst obj)
		{
			base.Remove(obj) ;
		}
		public new PatRelInst this[int index] 
		{
			// Casting back to PatRelInst fails with InvalidCastException if something else was put
			// in through the untyped ArrayList members.
			get{ return (PatRelInst)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
