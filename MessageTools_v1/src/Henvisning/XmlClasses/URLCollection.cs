/*
 * Typed ArrayList for URL objects from the Kith classes, wrapping the base add, insert, remove and
 * index members with URL-typed signatures.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class URLCollection:System.Collections.ArrayList
	{
		public URL Add(URL obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public URL Add()
		{
			return Add(new URL()) ;
		}
		public new void Insert(int index,URL obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(URL obj)
		{
			base.Remove(obj) ;
		}
		public new URL this[int index] 
		{
			get{ return (URL)(base[index]) ;}
			// Stores value as is, null included; ArrayList does no type check, only this setter's
			// signature does.
			set{ base[index] = value ;}
		}
	}
}
