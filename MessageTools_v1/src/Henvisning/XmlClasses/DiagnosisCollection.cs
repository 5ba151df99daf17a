/*
 * Typed list of Diagnosis items; ServReq serializes its instance as repeated Diagnosis elements
 * and also exposes it through DiagnosisEnumerator.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class DiagnosisCollection:System.Collections.ArrayList
	{
		public Diagnosis Add(Diagnosis obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public Diagnosis Add()
		{
			// Appends a freshly constructed Diagnosis and returns it, so a caller can add an entry
			// and then set its fields.
			return Add(new Diagnosis()) ;
		}
		public new void Insert(int index,Diagnosis obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(Diagnosis obj)
		{
			base.Remove(obj) ;
		}
		public new Diagnosis this[int index] 
		{
			get{ return (Diagnosis)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
