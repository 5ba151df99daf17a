/*
 * Typed wrapper over ArrayList for PatientPrecaution items, giving callers add, insert, remove and
 * indexed access without casts.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class PatientPrecautionCollection:System.Collections.ArrayList
	{
		public PatientPrecaution Add(PatientPrecaution obj)
		{
			base.Add(obj) ;
			return obj ;
		}
		public PatientPrecaution Add()
		{
			// Appends a new default PatientPrecaution and returns it, so a caller can add an entry
			// and fill it in afterwards.
			return Add(new PatientPrecaution()) ;
		}
		public new void Insert(int index,PatientPrecaution obj)
		{
			base.Insert(index,obj) ;
		}
		public void Remove(PatientPrecaution obj)
		{
			base.Remove(obj) ;
		}
		public new PatientPrecaution this[int index] 
		{
			get{ return (PatientPrecaution)(base[index]) ;}
			set{ base[index] = value ;}
		}
	}
}
