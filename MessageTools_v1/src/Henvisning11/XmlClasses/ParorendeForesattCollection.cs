/*
 * Stores ParorendeForesatt objects from the Pomelding_v15 message classes in an ArrayList, so
 * Henvisning11 data can carry a typed list of them.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ParorendeForesattCollection : System.Collections.ArrayList {
    
		/// <summary>
		/// Pomelding_v15 is resolved through the enclosing namespaces, so a namespace change can
		/// alter which type it names.
		/// </summary>
		public Pomelding_v15.XmlClasses.ParorendeForesatt Add(Pomelding_v15.XmlClasses.ParorendeForesatt obj) {
			base.Add(obj);
			return obj;
		}
    
		public Pomelding_v15.XmlClasses.ParorendeForesatt Add() {
			return Add(new Pomelding_v15.XmlClasses.ParorendeForesatt());
		}
    
		public void Insert(int index, Pomelding_v15.XmlClasses.ParorendeForesatt obj) {
			base.Insert(index, obj);
		}
    
		public void Remove(Pomelding_v15.XmlClasses.ParorendeForesatt obj) {
			base.Remove(obj);
		}
    
		public Pomelding_v15.XmlClasses.ParorendeForesatt this[int index] {
			get {
				// The cast throws InvalidCastException if something else was stored through the
				// inherited ArrayList.Add(object).
				return (Pomelding_v15.XmlClasses.ParorendeForesatt) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
