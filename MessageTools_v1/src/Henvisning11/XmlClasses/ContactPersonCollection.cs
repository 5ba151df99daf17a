/*
 * Holds ContactPerson objects in an ArrayList, with typed members over the untyped storage so
 * callers get ContactPerson back without casting.
 */
using System;
using System.Collections;
using System.ComponentModel;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ContactPersonCollection : System.Collections.ArrayList {
    
		public ContactPerson Add(ContactPerson obj) {
			base.Add(obj);
			return obj;
		}
    
		public ContactPerson Add() {
			return Add(new ContactPerson());
		}
    
		public void Insert(int index, ContactPerson obj) {
			base.Insert(index, obj);
		}
    
		/// <summary>
		/// Removes only the first element that Equals obj; if none matches, the list is left as it
		/// was and nothing is thrown.
		/// </summary>
		public void Remove(ContactPerson obj) {
			base.Remove(obj);
		}
    
		public ContactPerson this[int index] {
			get {
				return (ContactPerson) base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
