using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class AssistertKommunikasjonCollection : System.Collections.ArrayList {
    
		/// <summary>
		/// Pomelding_v15 is looked up through the enclosing namespaces, so moving this file to
		/// another namespace can change or break which type it names.
		/// </summary>
		public Pomelding_v15.XmlClasses.AssistertKommunikasjon Add(Pomelding_v15.XmlClasses.AssistertKommunikasjon obj) {
			base.Add(obj);
			return obj;
		}
    
		public Pomelding_v15.XmlClasses.AssistertKommunikasjon Add() {
			return Add(new Pomelding_v15.XmlClasses.AssistertKommunikasjon());
		}
    
		public void Insert(int index, Pomelding_v15.XmlClasses.AssistertKommunikasjon obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(Pomelding_v15.XmlClasses.AssistertKommunikasjon obj) {
			base.Remove(obj);
		}
    
		public Pomelding_v15.XmlClasses.AssistertKommunikasjon this[int index] {
			get {
				// Throws InvalidCastException if an object of another type was stored through the
				// inherited ArrayList.Add(object).
				return (Pomelding_v15.XmlClasses.AssistertKommunikasjon) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
